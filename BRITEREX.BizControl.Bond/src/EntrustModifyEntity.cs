/*
 * Holds one editable entrust row. Each property is a plain get/set over a private field, except
 * EntrustBalance, which is computed from quantity and price. The System.ComponentModel attributes
 * set each property's display name and whether it is browsable. The remaining attributes pass
 * column settings as literal arguments, such as widths, font flags, colour sets, number format
 * strings and id-to-name lookup details. No property validates its input, and the class does not
 * raise change notifications.
 */
using System;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControl.Bond
{
    public class EntrustModifyEntity
    {
        /// <summary>
        /// Backing fields for the properties below. None has an initializer, so a new row starts
        /// with false, 0, 0.0 and null strings until a caller sets them.
        /// </summary>
        private bool m_Option;
        private int m_InsId;
        private int m_EntrustBatchNo;
        private int m_EntrustNo;
        private string m_ReportCode;
        private string m_StockName;
        private int m_MarketNo;
        private int m_EntrustDirectionId;
        private double m_EntrustPrice;
        private double m_EntrustNum;
        private int m_FundId;
        private int m_AssetId;
        private int m_CombiId;

        /// <summary>
        /// The only bool column. Its setter stores the value with no check, like every other setter
        /// here.
        /// </summary>
        [ColumnWidth(50, 50, 50, false), Browsable(true),ColumnFont(true), DisplayName("选择")]
        public bool Option
        {
            get { return this.m_Option; }
            set { this.m_Option = value; }
        }
        /// <summary>
        /// Browsable(false) keeps this id on the object but excludes it from property-based column
        /// generation, as with MarketNo further down.
        /// </summary>
        [DisplayName("指令序号"),Browsable(false),ColumnWidth]
        public int InsId
        {
            get { return this.m_InsId; }
            set { this.m_InsId = value; }
        }
        [DisplayName("委托批号"),ColumnWidth,Browsable(true),ColumnFont(true)]
        public int EntrustBatchNo
        {
            get { return this.m_EntrustBatchNo; }
            set { this.m_EntrustBatchNo = value; }
        }
        [DisplayName("委托序号"), ColumnWidth, Browsable(true), ColumnFont(true)]
        public int EntrustNo
        {
            get { return this.m_EntrustNo; }
            set { this.m_EntrustNo = value; }
        }
        [DisplayName("证券代码"), ColumnWidth, Browsable(true), ColumnFont(true), ColumnColor(ColorSetEnum.Common_Color_25)]
        public string ReportCode
        {
            get { return this.m_ReportCode; }
            set { this.m_ReportCode = value; }
        }
        [DisplayName("证券名称"), ColumnWidth, Browsable(true), ColumnColor(ColorSetEnum.Common_Color_24)]
        public string StockName
        {
            get { return this.m_StockName; }
            set { this.m_StockName = value; }
        }
        [DisplayName("市场代码"),Browsable(false)]
        public int MarketNo
        {
            get { return this.m_MarketNo; }
            set { this.m_MarketNo = value; }
        }
        [DisplayName("委托方向"), CellDictionary(610403, new string[] { }, new string[] { }), Browsable(true), EntrustDirectionCellColor]
        public int EntrustDirectionId
        {
            get { return this.m_EntrustDirectionId; }
            set { this.m_EntrustDirectionId = value; }
        }
        [DisplayName("委托价格"), ColumnWidth, Browsable(true), ColumnColor(ColorSetEnum.Common_Color_26)]
        public double EntrustPrice
        {
            get { return this.m_EntrustPrice; }
            set { this.m_EntrustPrice = value; }
        }
        /// <summary>
        /// Quantity is a double, not an int, so fractional values can be stored even though the
        /// edit format string passed here is N0.
        /// </summary>
        [DisplayName("委托数量"), Browsable(true), ColumnColor(ColorSetEnum.Common_Color_27), ColumnWidth(100, -1, -1, true), CellNumberEditFormat("N0", 99999999.0, 0.0)]
        public double EntrustNum
        {
            get { return this.m_EntrustNum; }
            set { this.m_EntrustNum = value; }
        }
        /// <summary>
        /// Has only a getter and no backing field, so it cannot be edited and always reflects the
        /// current quantity and price.
        /// </summary>
        [DisplayName("委托金额"), Browsable(true), ColumnWidth(100, -1, -1, true), ColumnColor(ColorSetEnum.Common_Color_28),CellNumberDisplayFormat(NumberDisplayFormat.F2, "{0:N2}")]
        public double EntrustBalance
        {
            // Computed on every read. For example, quantity 1000 at price 101.5 gives 101500,
            // which the {0:N2} format string renders as 101,500.00 in a culture that uses comma
            // grouping.
            get { return EntrustNum * EntrustPrice; }
        }
        /// <summary>
        /// Only the numeric id is stored. The type, property name and key list given to
        /// CellTranslate are the only link to any name shown for it, and AssetId and CombiId follow
        /// the same pattern.
        /// </summary>
        [DisplayName("产品"), Browsable(true)]
        [CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        public int FundId
        {
            get { return this.m_FundId; }
            set { this.m_FundId = value; } 
        }
        [DisplayName("单元"), Browsable(true)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { }), ColumnShowSupportComboFloor(false)]
        public int AssetId
        {
            get { return this.m_AssetId; }
            set { this.m_AssetId = value; }
        }
        [DisplayName("组合"), Browsable(true)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "CombiId" }, new Type[] { }), ColumnShowSupportComboFloor(true)]
        public int CombiId
        {
            get { return this.m_CombiId; }
            set { this.m_CombiId = value; }
        }
    }
}

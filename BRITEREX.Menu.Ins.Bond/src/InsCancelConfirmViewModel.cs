/*
 * Builds one row of a confirmation grid from an InsViewModel and implements IConfirmModel. The
 * constructor copies display values once, and attributes on each property set the column caption,
 * width, colour, font and number format. One private field holds the confirmation outcome:
 * ConfirmResult reads and writes it, and ConfirmStr turns it into the prompt text. Properties
 * marked Browsable(false) carry values that are kept out of the grid, such as the raw status
 * character and the numeric direction.
 */
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Common;

namespace BRITEREX.Menu.Ins.Bond
{
    public class InsCancelConfirmViewModel : IConfirmModel
    {
        /// <summary>
        /// 用与显示的实体
        /// </summary>
        /// <param name="entity"></param>
        public InsCancelConfirmViewModel(InsViewModel entity)
        {
            // The entity is dereferenced at once, so a null entity throws here. Values are copied
            // by assignment, so reassigning the entity's properties later does not change this
            // row.
            this.InsId = entity.CacheItem.InsId;
            this.Asset = entity.AssetName;
            // Direct receives the direction text, while the numeric direction goes to
            // EntrustDirect at the end of the constructor.
            this.Direct = entity.EntrustDirection;
            this.Fund = entity.FundName;
            this.InsBalance = entity.InsBalance;
            this.InsAmount = entity.InsAmount;
            this.InsPrice = entity.InsPrice;
            this.InsStatus = entity.InsStatusName;
            // The raw status character goes to InsStatusValue, and InsStatus takes the display
            // name.
            this.InsStatusValue = entity.InsStatus;
            this.InsType = entity.InsType;
            this.Market = entity.Market;
            this.OperatorName = entity.TradeOperator;
            this.Remark = entity.Remark;
            this.StockCode = entity.ReportCode;
            this.Combi = entity.CombiName;
            this.StockName = entity.StockName;
            this.InsPriority = entity.InsPriority;
            //扩展信息
            this.EntrustDirect = entity.Direction;
        }

        /// <summary>
        /// Starts at None, so ConfirmStr stays empty until a result is set through ConfirmResult.
        /// </summary>
        private BRITEREX.EquityCommon.ConfirmType localConfirmResult = BRITEREX.EquityCommon.ConfirmType.None;

        /// <summary>
        /// This array is static, so every instance shares it, and Browsable(false) keeps it out of
        /// the grid. It lists the status characters '4' through '9', which compare directly with
        /// InsStatusValue.
        /// </summary>
        [Browsable(false)]
        public static char[] CanNotCancel = new char[] {
            '4',
            '5',
            '6',
            '7',
            '8',
            '9'};

        [ColumnFontAttribute(true)]
        [ColumnWidth(70, -1, -1, true)]
        [DisplayName("指令序号")]
        public int InsId { get; set; }

        [Browsable(true)]
        [DisplayName("提示")]
        [ColumnWidth(70, -1, -1, true)]
        public string ConfirmStr
        {
            get
            {
                // Warning and Error show the enum member's name, and None or any other value gives
                // an empty string. For example, setting ConfirmResult to Error shows "Error".
                switch (localConfirmResult)
                {
                    case ConfirmType.Warning:
                    case ConfirmType.Error:
                        return localConfirmResult.ToString();
                    case ConfirmType.None:
                    default:
                        return string.Empty;
                }
            }
            // Assignments are discarded because the text is always derived from
            // localConfirmResult.
            set
            {
            }
        }

        /// <summary>
        /// Writes the same field that ConfirmStr formats, so setting it changes the prompt column.
        /// </summary>
        [Browsable(false)]
        public ConfirmType ConfirmResult { get { return localConfirmResult; } set { this.localConfirmResult = value; } }

        [DisplayName("指令类型")]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public string InsType { get; set; }

        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("产品名称")]
        public string Fund { get; set; }

        [ColumnShowSupportComboFloor(false)]
        [DisplayName("单元名称")]
        [ColumnWidth(80, -1, -1, true)]
        public string Asset { get; set; }

        [ColumnWidth(80, -1, -1, true)]
        [ColumnShowSupportComboFloor(true)]
        [DisplayName("组合名称")]
        public string Combi { get; set; }

        [DisplayName("执行人")]
        [ColumnWidth(70, -1, -1, true)]
        public string OperatorName { get; set; }

        [Browsable(false)]
        [DisplayName("指令优先级")]
        [ColumnWidth(70, -1, -1, true)]
        public int InsPriority { get; set; }

        [DisplayName("指令状态")]
        [ColumnWidth(70, -1, -1, true)]
        [Browsable(true)]
        public string InsStatus { get; set; }

        /// <summary>
        /// Shares its caption with InsStatus but is hidden, keeping the raw status character beside
        /// the visible name.
        /// </summary>
        [DisplayName("指令状态")]
        [Browsable(false)]
        [ColumnWidth(70, -1, -1, true)]
        public char InsStatusValue { get; set; }
        [ColumnColor(OSkinManager.ColorSetEnum.MasterColor)]
        [ColumnWidth(70, -1, -1, true)]
        [ColumnFontAttribute(true)]
        [DisplayName("证券代码")]
        public string StockCode { get; set; }

        [ColumnColor(OSkinManager.ColorSetEnum.SlaveColor)]
        [ColumnWidth(70, -1, -1, true)]
        [DisplayName("证券名称")]
        public string StockName { get; set; }

        [DisplayName("交易市场")]
        [ColumnWidth(70, -1, -1, true)]
        public string Market { get; set; }

        /// <summary>
        /// The colour attribute refers to the hidden EntrustDirect property by name as a string, so
        /// the two names must stay in step.
        /// </summary>
        [ColumnWidth(70, -1, -1, true)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColorAttribute("EntrustDirect")]
        public string Direct { get; set; }

        [Browsable(false)]
        public int EntrustDirect { get; set; }

        /// <summary>
        /// In .NET formatting, {0:N0} adds group separators and drops decimals, so 1234567 shows as
        /// 1,234,567 under the invariant culture.
        /// </summary>
        [ColumnFontAttribute(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.TextColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.NumberDefault, "{0:N0}", RoundMode.Ceiling)]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("指令数量")]
        [CellMoneyDisplayStyle(MoneyShowStyle.Thousand_Unit, 0)]
        public double InsAmount { get; set; }

        /// <summary>
        /// {0:N3} keeps three decimals, so 5.1 formats as 5.100.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.NumberDefault, "{0:N3}", RoundMode.Ceiling)]
        [ColumnWidth(70, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.HighLightColor)]
        [DisplayName("指令价格")]
        public double InsPrice { get; set; }

        /// <summary>
        /// {0:N2} keeps two decimals with separators, so 1234.5 formats as 1,234.50 under the
        /// invariant culture.
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.CurrentTradeMoneyColor)]
        [DisplayName("指令金额")]
        [CellNumberDisplayFormat(NumberDisplayFormat.NumberDefault, "{0:N2}", RoundMode.Ceiling)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnFontAttribute(true)]
        public double InsBalance { get; set; }

        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("备注")]
        public string Remark { get; set; }

        /// <summary>
        /// The constructor does not set this property, so it stays null until it is assigned.
        /// </summary>
        [DisplayName("提示信息")]
        [ColumnWidth(150, -1, -1, true)]
        [Browsable(true)]
        public string TipStr { get; set; }
    }
}

/*
 * Carries the data for placing bond instructions and reading back their results, as property bags
 * with no logic of their own. A caller fills a FixedInsIn with account, combination, direction,
 * amounts, dates, counterparty details and instruction type. FixedInsOut holds the summary
 * returned for one instruction. FixedInsOutDetail holds one result row, and its attributes shape
 * how that row appears as a set of grid columns. FixedInsOutput groups a list of those rows with a
 * list of RiskOut entries. Every property reads and writes its backing field directly, so nothing
 * is validated, defaulted or copied on the way in or out.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using System.Windows.Forms;



namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券指令入参
    /// </summary>
    public class FixedInsIn
    {
        /// <summary>
        /// Unset numeric fields in this class stay at 0, char fields at '\0' and string fields at
        /// null, so a value never assigned looks the same as an explicit zero.
        /// </summary>
        private int m_AssetId;
        /// <summary>
        /// 资产账户
        /// </summary>
        public int AssetId
        {
            get { return m_AssetId; }
            set { m_AssetId = value; }
        }
        private int m_CombiId;
        /// <summary>
        /// 组合
        /// </summary>
        public int CombiId
        {
            get { return m_CombiId; }
            set { m_CombiId = value; }
        }
        /// <summary>
        /// Kept as a raw int with no check against a set of allowed directions, so any assigned
        /// value is passed on as is.
        /// </summary>
        private int m_EntrustDirection;
        /// <summary>
        /// 交易方向
        /// </summary>
        public int EntrustDirection
        {
            get { return m_EntrustDirection; }
            set { m_EntrustDirection = value; }
        }
        private int m_FundId;
        /// <summary>
        /// 财务账户编码
        /// </summary>
        public int FundId
        {
            get { return m_FundId; }
            set { m_FundId = value; }
        }
        /// <summary>
        /// InsAmount, InsNetBalance, Yield and InsPrice are all double, so they carry binary
        /// floating-point rounding; for example, storing 0.1 + 0.2 here does not give exactly 0.3.
        /// </summary>
        private double m_InsAmount;
        /// <summary>
        /// 金额指令
        /// </summary>
        public double InsAmount
        {
            get { return m_InsAmount; }
            set { m_InsAmount = value; }
        }
        private double m_InsNetBalance;
        /// <summary>
        /// 净价余额
        /// </summary>
        public double InsNetBalance
        {
            get { return m_InsNetBalance; }
            set { m_InsNetBalance = value; }
        }
        private double m_Yield;
        /// <summary>
        /// 收益率
        /// </summary>
        public double Yield
        {
            get { return m_Yield; }
            set { m_Yield = value; }
        }
        /// <summary>
        /// Both dates are plain ints with no ordering check, so an InsEndDate earlier than
        /// InsBeginDate is accepted unchanged.
        /// </summary>
        private int m_InsBeginDate;
        /// <summary>
        /// 起息日
        /// </summary>
        public int InsBeginDate
        {
            get { return m_InsBeginDate; }
            set { m_InsBeginDate = value; }
        }
        private int m_InsEndDate;
        /// <summary>
        /// 到期日
        /// </summary>
        public int InsEndDate
        {
            get { return m_InsEndDate; }
            set { m_InsEndDate = value; }
        }
        private double m_InsPrice;
        /// <summary>
        /// 价格指令
        /// </summary>
        public double InsPrice
        {
            get { return m_InsPrice; }
            set { m_InsPrice = value; }
        }
        /// <summary>
        /// Stored as a bare int with no range check; the meaning of each value is left to whoever
        /// reads it.
        /// </summary>
        private int m_ClearSpeed;
        /// <summary>
        ///结算速度 
        /// </summary>
        public int ClearSpeed
        {
            get { return m_ClearSpeed; }
            set { m_ClearSpeed = value; }
        }
        /// <summary>
        /// InsStockId is numeric while ReportCode further down is a string; nothing in this class
        /// keeps the two consistent.
        /// </summary>
        private int m_InsStockId;
        /// <summary>
        /// 指令证券代码
        /// </summary>
        public int InsStockId
        {
            get { return m_InsStockId; }
            set { m_InsStockId = value; }
        }
        /// <summary>
        /// The char-typed codes (InsTargetType, InvestType, RiskWarningInteractive, InsType) hold
        /// '\0' when never assigned, and that value is distinct from any printable code.
        /// </summary>
        private char m_InsTargetType;
        /// <summary>
        /// 指令标的类
        /// </summary>
        public char InsTargetType
        {
            get { return m_InsTargetType; }
            set { m_InsTargetType = value; }
        }
        private char m_InvestType;
        /// <summary>
        /// 投资类型
        /// </summary>
        public char InvestType
        {
            get { return m_InvestType; }
            set { m_InvestType = value; }
        }
        /// <summary>
        /// Strings here, including Remark, ReportCode and the counterparty fields below, start as
        /// null rather than empty, so code reading them must allow for null.
        /// </summary>
        private string m_Remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return m_Remark; }
            set { m_Remark = value; }
        }
        private char m_RiskWarningInteractive;
        /// <summary>
        /// 风险警示交互
        /// </summary>
        public char RiskWarningInteractive
        {
            get { return m_RiskWarningInteractive; }
            set { m_RiskWarningInteractive = value; }
        }
        private int m_TradeOperator;
        /// <summary>
        /// 交易员
        /// </summary>
        public int TradeOperator
        {
            get { return m_TradeOperator; }
            set { m_TradeOperator = value; }
        }
        private int m_DirectOperator;
        /// <summary>
        /// 直接处理人
        /// </summary>
        public int DirectOperator
        {
            get { return m_DirectOperator; }
            set { m_DirectOperator = value; }
        }
        private int m_MarketNo;
        /// <summary>
        /// 市场代码
        /// </summary>
        public int MarketNo
        {
            get { return m_MarketNo; }
            set { m_MarketNo = value; }
        }
        private string m_ReportCode;
        /// <summary>
        /// 报告代码
        /// </summary>
        public string ReportCode
        {
            get { return m_ReportCode; }
            set { m_ReportCode = value; }
        }
        /// <summary>
        /// TradeRivalNo and ContactId are numeric identifiers, while RivalTradercode, Linkman,
        /// PhoneNo, RivalSeat and EngagedNo hold free text; none of them are cross-checked against
        /// each other here.
        /// </summary>
        private int m_TradeRivalNo;
        /// <summary>
        /// 交易对手编号
        /// </summary>
        public int TradeRivalNo
        {
            get { return m_TradeRivalNo; }
            set { m_TradeRivalNo = value; }
        }
        private int m_ContactId;
        /// <summary>
        /// 交易对手人员ID
        /// </summary>
        public int ContactId
        {
            get { return m_ContactId; }
            set { m_ContactId = value; }
        }
        private string m_RivalTradercode;
        /// <summary>
        /// 交易对方交易员代码
        /// </summary>
        public string RivalTradercode
        {
            get { return m_RivalTradercode; }
            set { m_RivalTradercode = value; }
        }
        private string m_Linkman;
        /// <summary>
        /// 对手经纪人
        /// </summary>
        public string Linkman
        {
            get { return m_Linkman; }
            set { m_Linkman = value; }
        }
        private string m_PhoneNo;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string PhoneNo
        {
            get { return m_PhoneNo; }
            set { m_PhoneNo = value; }
        }
        private string m_RivalSeat;
        /// <summary>
        /// 交易对手 交易席位
        /// </summary>
        public string RivalSeat
        {
            get { return m_RivalSeat; }
            set { m_RivalSeat = value; }
        }
        private string m_EngagedNo;
        /// <summary>
        /// 交易对手约定书编号
        /// </summary>
        public string EngagedNo
        {
            get { return m_EngagedNo; }
            set { m_EngagedNo = value; }
        }
        private char m_InsType;
        /// <summary>
        /// 指令业务类型
        /// </summary>
        public char InsType
        {
            get { return m_InsType; }
            set { m_InsType = value; }
        }
        /// <summary>
        /// FixedInsOut also has an InsPriority, but the two are separate fields, and nothing here
        /// copies the request value onto the result.
        /// </summary>
        private int m_InsPriority;
        /// <summary>
        /// 优先级
        /// </summary>
        public int InsPriority
        {
            get { return m_InsPriority; }
            set { m_InsPriority = value; }
        }
    }

    /// <summary>
    /// 债券指令出参
    /// </summary>
    public class FixedInsOut
    {
        /// <summary>
        /// FixedInsOut has no attributes, so it is not set up for grid display the way
        /// FixedInsOutDetail is; it pairs the assigned InsId and InsBatchSerialNo with ErrorNo and
        /// ErrorInfo.
        /// </summary>
        private int m_InsId;
        /// <summary>
        /// 指令编号
        /// </summary>
        public int InsId
        {
            get { return m_InsId; }
            set { m_InsId = value; }
        }
        private int m_InsBatchSerialNo;
        /// <summary>
        /// 指令批号
        /// </summary>
        public int InsBatchSerialNo
        {
            get { return m_InsBatchSerialNo; }
            set { m_InsBatchSerialNo = value; }
        }
        private char m_InsStatus;
        /// <summary>
        /// 指令状态
        /// </summary>
        public char InsStatus
        {
            get { return m_InsStatus; }
            set { m_InsStatus = value; }
        }
        private int m_InsPriority;
        /// <summary>
        /// 优先级
        /// </summary>
        public int InsPriority
        {
            get { return m_InsPriority; }
            set { m_InsPriority = value; }
        }
        /// <summary>
        /// ErrorNo defaults to 0 and ErrorInfo to null; the class itself does not link any ErrorNo
        /// value to success or failure.
        /// </summary>
        private int m_ErrorNo;
        /// <summary>
        /// 错误代码
        /// </summary>
        public int ErrorNo
        {
            get { return m_ErrorNo; }
            set { m_ErrorNo = value; }
        }
        private string m_ErrorInfo;
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo
        {
            get { return m_ErrorInfo; }
            set { m_ErrorInfo = value; }
        }
    }

    /// <summary>
    /// 债券指令详细返回
    /// </summary>
    public class FixedInsOutDetail
    {
        private int m_CompanyId;
        /// <summary>
        /// 公司ID
        /// </summary>
        [Browsable(false)]
        public int CompanyId
        {
            get { return m_CompanyId; }
            set { m_CompanyId = value; }
        }
        /// <summary>
        /// DisplayName supplies the caption shown instead of the property name; the ColumnWidth
        /// arguments are read by that attribute's own type, not by this class.
        /// </summary>
        private string m_ErrorInfo;
        /// <summary>
        /// 错误信息
        /// </summary>
        [DisplayName("错误信息")]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(120,-1,-1,true)]
        [Browsable(true)]
        public string ErrorInfo
        {
            get { return m_ErrorInfo; }
            set { m_ErrorInfo = value; }
        }
        private int m_InnerErrorNo;
        /// <summary>
        /// 错误编号
        /// </summary>
        [DisplayName("错误编号")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(60,-1,-1,true)]
        public int InnerErrorNo
        {
            get { return m_InnerErrorNo; }
            set { m_InnerErrorNo = value; }
        }
        /// <summary>
        /// InsBatchSerialNo and InsId carry DisplayName and Browsable(true) but, unlike the columns
        /// around them, no ColumnWidth.
        /// </summary>
        private int m_InsBatchSerialNo;
        /// <summary>
        /// 指令批号
        /// </summary>
        [DisplayName("指令批号")]
        [Browsable(true)]
        public int InsBatchSerialNo
        {
            get { return m_InsBatchSerialNo; }
            set { m_InsBatchSerialNo = value; }
        }
        private int m_InsId;
        /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        public int InsId
        {
            get { return m_InsId; }
            set { m_InsId = value; }
        }
        /// <summary>
        /// CellDictionary is given a numeric key and two empty string arrays; how the char status
        /// turns into displayed text is decided by that attribute's type.
        /// </summary>
        private char m_InsStatus;
        /// <summary>
        /// 指令状态
        /// </summary>
        [BRITEREX.BizControlWF.GridControls.CellDictionary(310004, new string[] { }, new string[] { })]
        [DisplayName("指令状态")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(60,-1,-1,true)]
        public char InsStatus
        {
            get { return m_InsStatus; }
            set { m_InsStatus = value; }
        }
        private int m_InsStockId;
        /// <summary>
        /// 指令证券
        /// </summary>
        [DisplayName("指令证券")]
        [Browsable(true)]
        [BRITEREX.BizControlWF.GridControls.ColumnWidth(60,-1,-1,true)]
        public int InsStockId
        {
            get { return m_InsStockId; }
            set { m_InsStockId = value; }
        }
        /// <summary>
        /// RiskWarningFlag has no Browsable attribute, and BrowsableAttribute defaults to true, so
        /// it is still exposed as a column, captioned with its property name.
        /// </summary>
        private char m_RiskWarningFlag;
        /// <summary>
        /// 是否存在风险警示信息
        /// </summary>
        public char RiskWarningFlag
        {
            get { return m_RiskWarningFlag; }
            set { m_RiskWarningFlag = value; }
        }
        /// <summary>
        /// RepoStockCode and MarketNo are hidden like CompanyId, so code holding the row can use
        /// them but they are not shown by default.
        /// </summary>
        private string m_RepoStockCode;
        /// <summary>
        /// 质押券代码
        /// </summary>
        [Browsable(false)]
        public string RepoStockCode
        {
            get { return m_RepoStockCode; }
            set { m_RepoStockCode = value; }
        }
        private int m_MarketNo;
        /// <summary>
        /// 市场代码
        /// </summary>
        [Browsable(false)]
        public int MarketNo
        {
            get { return m_MarketNo; }
            set { m_MarketNo = value; }
        }

    }

    /// <summary>
    /// 债券指令输出
    /// </summary>
    public class FixedInsOutput
    {
        /// <summary>
        /// Both lists start as null, not empty, so a consumer must check for null before iterating.
        /// The setter stores the caller's list reference, so later changes to that list show
        /// through here.
        /// </summary>
        private List<FixedInsOutDetail> m_LstOrderOut;
        /// <summary>
        /// 指令详细返回
        /// </summary>
        public List<FixedInsOutDetail> LstOrderOut
        {
            get { return m_LstOrderOut; }
            set { m_LstOrderOut = value; }
        }
        /// <summary>
        /// Nothing in this class links entries in this list to rows in LstOrderOut; matching them
        /// up is left to the consumer.
        /// </summary>
        private List<RiskOut> m_LstRiskOut;
        /// <summary>
        /// 风控返回
        /// </summary>
        public List<RiskOut> LstRiskOut
        {
            get { return m_LstRiskOut; }
            set { m_LstRiskOut = value; }
        }
    }
}

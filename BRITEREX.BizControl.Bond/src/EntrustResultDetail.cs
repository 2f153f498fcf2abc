/*
 * Describes the outcome of one entrust: numbers for the advice, batch, entrust, external order and
 * risk instruction, plus the amount, a risk-warning flag, an interface type, and its own error
 * number, message and path. This type is declared in the namespace that EntrustOutPut imports,
 * which is how its detail list refers to it without qualification. Each property is a plain
 * get/set over a private field with no checks.
 */
namespace BRITEREX.ControlSys.EntrustDER
{
    public class EntrustResultDetail
    {
        private int m_AdviseId;
        private int m_BatchSerialNo;
        /// <summary>
        /// Stored as a double, so amounts are subject to binary floating-point rounding.
        /// </summary>
        private double m_EntrustAmount;
        private int m_EntrustSerialNo;
        private string m_ErrorInfo;
        private int m_ErrorNo;
        /// <summary>
        /// These three error fields share their names with the single error fields on
        /// EntrustOutPut. An error can therefore be recorded on the whole output, on individual
        /// details, or on both, and readers should check both levels.
        /// </summary>
        private string m_ErrorPathinfo;
        private int m_ExternalOrdid;
        private int m_RiskSerialNo;
        /// <summary>
        /// This flag is a char, not a bool. An unset flag reads as the null character, so a check
        /// on this flag must compare against specific characters rather than test for true or
        /// false.
        /// </summary>
        private char m_RiskWarningFlag;
        private string m_InterFaceType;
        /// <summary>
        /// 建议编号
        /// </summary>
        public int AdviseId
        {
            get { return this.m_AdviseId; }
            set { this.m_AdviseId = value; }
        }

        /// <summary>
        /// 委托批序号
        /// </summary>
        public int BatchSerialNo
        {
            get { return this.m_BatchSerialNo; }
            set { this.m_BatchSerialNo = value; }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        public double EntrustAmount
        {
            get { return this.m_EntrustAmount; }
            set { this.m_EntrustAmount = value; }
        }

        /// <summary>
        /// 委托序号
        /// </summary>
        public int EntrustSerialNo
        {
            get { return this.m_EntrustSerialNo; }
            set { this.m_EntrustSerialNo = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo
        {
            get { return this.m_ErrorInfo; }
            set { this.m_ErrorInfo = value; }
        }

        /// <summary>
        /// 错误号
        /// </summary>
        public int ErrorNo
        {
            get { return this.m_ErrorNo; }
            set { this.m_ErrorNo = value; }
        }

        /// <summary>
        /// 错误路径
        /// </summary>
        public string ErrorPathinfo
        {
            get { return this.m_ErrorPathinfo; }
            set { this.m_ErrorPathinfo = value; }
        }

        /// <summary>
        /// Like the other int fields, this reads 0 until set, so a zero value does not show whether
        /// it was ever assigned.
        /// </summary>
        public int ExternalOrdid
        {
            get { return this.m_ExternalOrdid; }
            set { this.m_ExternalOrdid = value; }
        }

        /// <summary>
        /// 风险指令序号
        /// </summary>
        public int RiskSerialNo
        {
            get { return this.m_RiskSerialNo; }
            set { this.m_RiskSerialNo = value; }
        }

        /// <summary>
        /// 风险提示标志
        /// </summary>
        public char RiskWarningFlag
        {
            get { return this.m_RiskWarningFlag; }
            set { this.m_RiskWarningFlag = value; }
        }

        /// <summary>
        /// 返回接口类型
        /// </summary>
        public string InterFaceType
        {
            get { return this.m_InterFaceType; }
            set { this.m_InterFaceType = value; }
        }

    }
}

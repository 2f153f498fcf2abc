/*
 * Collects the result of an entrust call: a list of per-entrust result details, a list of risk
 * details, separate lists of service-caller error messages and numbers, and a single error number,
 * message and path. Every setter accepts any value, including null, and replaces the stored list
 * or value outright.
 */
using System.Collections.Generic;
using BRITEREX.ControlSys.EntrustDER;

namespace BRITEREX.BizControl.Bond
{
    public class EntrustOutPut
    {
        private List<EntrustResultDetail> _jyOexchangebizEntrustdetail;
        private List<RiskDetail> _jyOexchangebizRiskdetail;
        /// <summary>
        /// These two lists are filled independently, and nothing here keeps them the same length.
        /// Code that pairs an error message with its number must check both counts.
        /// </summary>
        private List<string> _serviceCallerErrorInfo;
        private List<int> _serviceCallerErrorNo;


        public List<string> ServiceCallerErrorInfo
        {
            get
            {
                return _serviceCallerErrorInfo;
            }
            set
            {
                _serviceCallerErrorInfo = value;
            }
        }

        public List<int> ServiceCallerErrorNo
        {
            get
            {
                return _serviceCallerErrorNo;
            }
            set
            {
                _serviceCallerErrorNo = value;
            }
        }
        private string m_ErrorInfo;

        public string ErrorInfo
        {
            get { return this.m_ErrorInfo; }
            set { this.m_ErrorInfo = value; }
        }
        /// <summary>
        /// Defaults to 0, and ErrorInfo and ErrorPathinfo default to null until set.
        /// </summary>
        private int m_ErrorNo;

        public int ErrorNo
        {
            get { return this.m_ErrorNo; }
            set { this.m_ErrorNo = value; }
        }
        private string m_ErrorPathinfo;

        public string ErrorPathinfo
        {
            get { return this.m_ErrorPathinfo; }
            set { this.m_ErrorPathinfo = value; }
        }

        /// <summary>
        /// 返回的委托指令列表
        /// </summary>
        public List<EntrustResultDetail> JyOexchangebizEntrustdetail 
        { 
            get { return _jyOexchangebizEntrustdetail; } 
            set { _jyOexchangebizEntrustdetail = value; } 
        }

        /// <summary>
        /// 返回的风险信息列表
        /// </summary>
        public List<RiskDetail> JyOexchangebizRiskdetail 
        { 
            get { return _jyOexchangebizRiskdetail; } 
            set { _jyOexchangebizRiskdetail = value; } 
        }

        /// <summary>
        /// Allocating all four lists here means a new object reports empty lists rather than null,
        /// so callers can add to them directly until a setter replaces one.
        /// </summary>
        public EntrustOutPut()
        {
            _jyOexchangebizEntrustdetail = new List<EntrustResultDetail>();
            _jyOexchangebizRiskdetail = new List<RiskDetail>();
            _serviceCallerErrorInfo = new List<string>();
            _serviceCallerErrorNo = new List<int>();
        }

    }
}

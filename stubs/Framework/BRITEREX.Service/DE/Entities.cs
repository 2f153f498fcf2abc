// Stand-in for the trading server's call entities of BRITEREX.Service.DE (futures/options cancel; the real server
// is not available): parameter sets and row types with the fields the callers set or read.
using System.Collections.Generic;

namespace BRITEREX.Service.DE
{
    public class LSINPUT_期权交易_商品期权按委托序号撤单
    {
        public List<op_opiontentrustserialno> OpOpiontentrustserialno { get; set; } = new List<op_opiontentrustserialno>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_期权交易_股指期权按委托序号撤单
    {
        public List<op_opiontentrustserialno> OpOpiontentrustserialno { get; set; } = new List<op_opiontentrustserialno>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_期权交易_股票期权按委托序号撤单
    {
        public List<op_cancelorder_entrustserialno> OpCancelorderEntrustserialno { get; set; } = new List<op_cancelorder_entrustserialno>();
    }
    public class LSINPUT_期货交易_按委托序号撤单
    {
        public List<futpub_entrustno> FutpubEntrustno { get; set; } = new List<futpub_entrustno>();
    }
    public class LSOUTPUT_期权交易_商品期权按委托序号撤单 : LSOutputBase
    {
        public List<op_oppub_sparamcancelout> OpOppubSparamcancelout { get; set; } = new List<op_oppub_sparamcancelout>();
        public List<op_optionriskbackdetail> OpOptionriskbackdetail { get; set; } = new List<op_optionriskbackdetail>();
    }
    public class LSOUTPUT_期权交易_股指期权按委托序号撤单 : LSOutputBase
    {
        public List<op_oppub_sparamcancelout> OpOppubSparamcancelout { get; set; } = new List<op_oppub_sparamcancelout>();
        public List<op_optionriskbackdetail> OpOptionriskbackdetail { get; set; } = new List<op_optionriskbackdetail>();
    }
    public class LSOUTPUT_期权交易_股票期权按委托序号撤单 : LSOutputBase
    {
        public List<op_oppub_sparamcancelout> OpOppubSparamcancelout { get; set; } = new List<op_oppub_sparamcancelout>();
    }
    public class LSOUTPUT_期货交易_按委托序号撤单 : LSOutputBase
    {
        public List<futpub_cancelwithentrustno_out> FutpubCancelwithentrustnoOut { get; set; } = new List<futpub_cancelwithentrustno_out>();
    }
    public class futpub_cancelwithentrustno_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class futpub_entrustno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class op_cancelorder_entrustserialno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class op_opiontentrustserialno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class op_oppub_sparamcancelout
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public int RiskSerialNo { get; set; }
    }
    public class op_optionriskbackdetail { }
}

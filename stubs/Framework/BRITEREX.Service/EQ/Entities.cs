// Stand-in for the trading server's call entities of BRITEREX.Service.EQ (the real server and its client library
// are not available): the LSINPUT_/LSOUTPUT_ parameter sets and their row types, with the fields the callers set or read.
using System.Collections.Generic;

namespace BRITEREX.Service.EQ
{
    public class LSINPUT_ETF申赎_交易ETF可申赎数量查询
    {
        public List<hspub_jyspotenableamountin> HspubJyspotenableamountin { get; set; } = new List<hspub_jyspotenableamountin>();
    }
    public class LSINPUT_债券买卖_委托改单
    {
        public List<hsbond_reviseentrust> HsbondReviseentrust { get; set; } = new List<hsbond_reviseentrust>();
    }
    public class LSINPUT_债券买卖_指令修改风控试算
    {
        public List<hsbond_insmodriskchin> HsbondInsmodriskchin { get; set; } = new List<hsbond_insmodriskchin>();
    }
    public class LSINPUT_债券买卖_指令批量修改
    {
        public List<hsbond_insmodifyin> HsbondInsmodifyin { get; set; } = new List<hsbond_insmodifyin>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_债券买卖_改单投资建议
    {
        public List<hsbond_reviseentrust> HsbondReviseentrust { get; set; } = new List<hsbond_reviseentrust>();
    }
    public class LSINPUT_债转股_委托下达
    {
        public List<hsbond2stk_spotentrust> Hsbond2stkSpotentrust { get; set; } = new List<hsbond2stk_spotentrust>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_回购_委托下达
    {
        public List<hsrepo_entrustdirect_inparam> HsrepoEntrustdirectInparam { get; set; } = new List<hsrepo_entrustdirect_inparam>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_回购_委托改单
    {
        public List<hsrepo_entrust_revise_in> HsrepoEntrustReviseIn { get; set; } = new List<hsrepo_entrust_revise_in>();
    }
    public class LSINPUT_回购_指令修改风控试算
    {
        public List<hsrepo_insmodify_inparam> HsrepoInsmodifyInparam { get; set; } = new List<hsrepo_insmodify_inparam>();
    }
    public class LSINPUT_回购_指令批量下达
    {
        public List<hsrepo_insdirect_inparam> HsrepoInsdirectInparam { get; set; } = new List<hsrepo_insdirect_inparam>();
        public int InsPriority { get; set; }
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_回购_指令批量修改
    {
        public List<hsrepo_insmodify_inparam> HsrepoInsmodifyInparam { get; set; } = new List<hsrepo_insmodify_inparam>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_回购_改单投资建议
    {
        public List<hsrepo_entrust_revise_in> HsrepoEntrustReviseIn { get; set; } = new List<hsrepo_entrust_revise_in>();
    }
    public class LSINPUT_固定收益_债转股指令下达
    {
        public List<hsfix_zzginsdirect_inparam> HsfixZzginsdirectInparam { get; set; } = new List<hsfix_zzginsdirect_inparam>();
        public int InsPriority { get; set; }
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_固定收益_固定收益委托下达
    {
        public List<hsfix_entrustorder> HsfixEntrustorder { get; set; } = new List<hsfix_entrustorder>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_固定收益_固定收益投资建议委托
    {
        public List<hsfix_entrustorder> HsfixEntrustorder { get; set; } = new List<hsfix_entrustorder>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_固定收益_固定收益指令批量下达
    {
        public char EnableControlFlag { get; set; }
        public List<hsfix_insdirect_inparam> HsfixInsdirectInparam { get; set; } = new List<hsfix_insdirect_inparam>();
        public int InsPriority { get; set; }
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_固定收益_电子化指令批量下达
    {
        public char EnableControlFlag { get; set; }
        public List<hsfix_insdirect_inparam> HsfixInsdirectInparam { get; set; } = new List<hsfix_insdirect_inparam>();
        public int InsPriority { get; set; }
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_埋单策略方案_投资建议_现货埋单方案价格单新建
    {
        public List<qymdcl_scheme_new_price> QymdclSchemeNewPrice { get; set; } = new List<qymdcl_scheme_new_price>();
    }
    public class LSINPUT_埋单策略方案_投资建议_现货埋单方案手工单新建
    {
        public List<qymdcl_scheme_new_manual> QymdclSchemeNewManual { get; set; } = new List<qymdcl_scheme_new_manual>();
    }
    public class LSINPUT_埋单策略方案_投资建议_现货埋单方案撤销
    {
        public char AdviseFlag { get; set; }
        public List<qymdcl_serial_no> QymdclSerialNo { get; set; } = new List<qymdcl_serial_no>();
    }
    public class LSINPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建
    {
        public List<qymdcl_scheme_new_stopsl> QymdclSchemeNewStopsl { get; set; } = new List<qymdcl_scheme_new_stopsl>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案价格单新建
    {
        public List<qymdcl_scheme_new_price> QymdclSchemeNewPrice { get; set; } = new List<qymdcl_scheme_new_price>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案手工单新建
    {
        public List<qymdcl_scheme_new_manual> QymdclSchemeNewManual { get; set; } = new List<qymdcl_scheme_new_manual>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案手工触发
    {
        public List<qymdcl_serial_no> QymdclSerialNo { get; set; } = new List<qymdcl_serial_no>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案撤销
    {
        public List<qymdcl_serial_no> QymdclSerialNo { get; set; } = new List<qymdcl_serial_no>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案暂停
    {
        public List<qymdcl_serial_no> QymdclSerialNo { get; set; } = new List<qymdcl_serial_no>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案止盈止损单新建
    {
        public List<qymdcl_scheme_new_stopsl> QymdclSchemeNewStopsl { get; set; } = new List<qymdcl_scheme_new_stopsl>();
    }
    public class LSINPUT_埋单策略方案_现货埋单方案激活
    {
        public List<qymdcl_serial_no> QymdclSerialNo { get; set; } = new List<qymdcl_serial_no>();
    }
    public class LSINPUT_基础信息_交易对手联系人修改
    {
        public string Address { get; set; }
        public int CompanyId { get; set; }
        public int ContactId { get; set; }
        public string Email { get; set; }
        public string FaxNo { get; set; }
        public string Linkman { get; set; }
        public string PhoneNo { get; set; }
        public string RivalCode { get; set; }
    }
    public class LSINPUT_基础信息_交易对手联系人删除
    {
        public int CompanyId { get; set; }
        public int ContactId { get; set; }
    }
    public class LSINPUT_基础信息_交易对手联系人新增
    {
        public string Address { get; set; }
        public int CompanyId { get; set; }
        public string Email { get; set; }
        public string FaxNo { get; set; }
        public string Linkman { get; set; }
        public string PhoneNo { get; set; }
        public string RivalCode { get; set; }
    }
    public class LSINPUT_基础信息_债券全价获取
    {
        public int LiquidateDate { get; set; }
        public int MarketNo { get; set; }
        public double MatureYield { get; set; }
        public string ReportCode { get; set; }
        public char YieldRateType { get; set; }
    }
    public class LSINPUT_基础信息_债券到期收益率获取
    {
        public double FullPrice { get; set; }
        public int LiquidateDate { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public char YieldRateType { get; set; }
    }
    public class LSINPUT_基础信息_债券应计利息获取
    {
        public int LiquidateDate { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_基础信息_回购参数获取
    {
        public int MarketNo { get; set; }
        public int ParameterType { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_基础信息_证券信息获取
    {
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_基础信息_麦氏久期获取
    {
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_大宗交易_委托下达
    {
        public List<hsbulk_entrust_inparam> HsbulkEntrustInparam { get; set; } = new List<hsbulk_entrust_inparam>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_客户端缓存查询_同发行人债券信息查询
    {
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_开基申赎_指令修改风控试算
    {
        public List<hskjss_ins_modify_in> HskjssInsModifyIn { get; set; } = new List<hskjss_ins_modify_in>();
    }
    public class LSINPUT_开基申赎_指令批量修改
    {
        public List<hskjss_ins_modify_in> HskjssInsModifyIn { get; set; } = new List<hskjss_ins_modify_in>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_新债交易_委托下达
    {
        public List<newsecubond_entrustorder> NewsecubondEntrustorder { get; set; } = new List<newsecubond_entrustorder>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_新债交易_指令批量下达
    {
        public int InsPriority { get; set; }
        public List<newsecubond_direct> NewsecubondDirect { get; set; } = new List<newsecubond_direct>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_新债交易_指令批量修改
    {
        public List<hsbond_insmodifyin> HsbondInsmodifyin { get; set; } = new List<hsbond_insmodifyin>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_权益买卖_委托改单
    {
        public List<hsmm_entrust_revise_in> HsmmEntrustReviseIn { get; set; } = new List<hsmm_entrust_revise_in>();
    }
    public class LSINPUT_权益买卖_投资建议改单
    {
        public List<hsmm_entrust_revise_in> HsmmEntrustReviseIn { get; set; } = new List<hsmm_entrust_revise_in>();
    }
    public class LSINPUT_权益买卖_指令修改风控试算
    {
        public List<hsmm_ins_modifyriskcheck_in> HsmmInsModifyriskcheckIn { get; set; } = new List<hsmm_ins_modifyriskcheck_in>();
    }
    public class LSINPUT_权益买卖_指令批量修改
    {
        public List<hsmm_ins_modify_in> HsmmInsModifyIn { get; set; } = new List<hsmm_ins_modify_in>();
        public char RiskWarningInteractive { get; set; }
    }
    public class LSINPUT_权益公共_指令成交录入
    {
        public int InsOpFlag { get; set; }
        public List<jy_oimport_insdealinfo> JyOimportInsdealinfo { get; set; } = new List<jy_oimport_insdealinfo>();
    }
    public class LSINPUT_权益公共_指令查看状态更新
    {
        public List<qypub_insnewflag_in> QypubInsnewflagIn { get; set; } = new List<qypub_insnewflag_in>();
    }
    public class LSINPUT_权益基础查询_回购日期获取
    {
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class LSINPUT_权益缓存查询_债券交易主体缓存加载
    {
        public List<qypub_bondinvestor_in> QypubBondinvestorIn { get; set; } = new List<qypub_bondinvestor_in>();
    }
    public class LSINPUT_权益缓存查询_债券交易员缓存加载
    {
        public List<qypub_bondtrader_in> QypubBondtraderIn { get; set; } = new List<qypub_bondtrader_in>();
    }
    public class LSINPUT_权益缓存查询_债券交易商模糊缓存加载
    {
        public List<qypub_bondcamcache_in> QypubBondcamcacheIn { get; set; } = new List<qypub_bondcamcache_in>();
    }
    public class LSINPUT_沪深公共_交易可用数量查询
    {
        public List<hspub_jyspotenableamountin> HspubJyspotenableamountin { get; set; } = new List<hspub_jyspotenableamountin>();
    }
    public class LSINPUT_沪深公共_投资建议按委托序号撤单
    {
        public List<qypub_osecupubserialno> QypubOsecupubserialno { get; set; } = new List<qypub_osecupubserialno>();
    }
    public class LSINPUT_沪深公共_指令可用数量查询
    {
        public List<hspub_insavailable_in> HspubInsavailableIn { get; set; } = new List<hspub_insavailable_in>();
    }
    public class LSINPUT_沪深公共_按委托序号撤单
    {
        public List<qypub_osecupubserialno> QypubOsecupubserialno { get; set; } = new List<qypub_osecupubserialno>();
    }
    public class LSINPUT_沪深公共_沪深竞价指令批量撤销
    {
        public List<zlpub_oinscancelbatch> ZlpubOinscancelbatch { get; set; } = new List<zlpub_oinscancelbatch>();
    }
    public class LSINPUT_沪深查询_现货最大可买入数量查询
    {
        public List<hscx_spotbuyamountmaxin> HscxSpotbuyamountmaxin { get; set; } = new List<hscx_spotbuyamountmaxin>();
    }
    public class LSINPUT_港股通交易_改单
    {
        public List<hktrd_bizreviseentrust> HktrdBizreviseentrust { get; set; } = new List<hktrd_bizreviseentrust>();
    }
    public class LSINPUT_港股通交易_港股通按委托序号撤单
    {
        public List<hktrd_entrustserialno> HktrdEntrustserialno { get; set; } = new List<hktrd_entrustserialno>();
    }
    public class LSINPUT_港股通投资建议_改单投资建议
    {
        public List<hkadv_entrust_revise_in> HkadvEntrustReviseIn { get; set; } = new List<hkadv_entrust_revise_in>();
    }
    public class LSINPUT_系统类_下N个交易日获取
    {
        public int BusinessDate { get; set; }
        public int DayCount { get; set; }
        public int MarketNo { get; set; }
    }
    public class LSINPUT_股转交易_按委托序号撤单
    {
        public List<neeqtrd_entrustserialno> NeeqtrdEntrustserialno { get; set; } = new List<neeqtrd_entrustserialno>();
    }
    public class LSINPUT_融资融券公共_融资融券按委托序号撤单
    {
        public List<qypub_osecupubserialno> QypubOsecupubserialno { get; set; } = new List<qypub_osecupubserialno>();
    }
    public class LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销
    {
        public char AdviseFlag { get; set; }
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; set; } = new List<qyqlcl_strategy_serial_no>();
    }
    public class LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案新建
    {
        public List<qyqlcl_lightstrategy_scheme_new> QyqlclLightstrategySchemeNew { get; set; } = new List<qyqlcl_lightstrategy_scheme_new>();
    }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案强制撤销
    {
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; set; } = new List<qyqlcl_strategy_serial_no>();
    }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案撤销
    {
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; set; } = new List<qyqlcl_strategy_serial_no>();
    }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案新建
    {
        public List<qyqlcl_lightstrategy_scheme_new> QyqlclLightstrategySchemeNew { get; set; } = new List<qyqlcl_lightstrategy_scheme_new>();
    }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案暂停
    {
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; set; } = new List<qyqlcl_strategy_serial_no>();
    }
    public class LSINPUT_轻量策略方案_现货轻量级策略方案激活
    {
        public List<qyqlcl_strategy_serial_no> QyqlclStrategySerialNo { get; set; } = new List<qyqlcl_strategy_serial_no>();
    }
    public class LSOUTPUT_ETF申赎_交易ETF可申赎数量查询 : LSOutputBase
    {
        public List<hscx_spotbuyamountmax> HscxSpotbuyamountmax { get; set; } = new List<hscx_spotbuyamountmax>();
    }
    public class LSOUTPUT_ETF申赎_委托下达 : LSOutputBase
    {
        public List<hsetfss_entrustdetail_outparam> HsetfssEntrustdetailOutparam { get; set; } = new List<hsetfss_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_ETF申赎_委托风控试算 : LSOutputBase
    {
        public List<hsetfss_entrustdetail_outparam> HsetfssEntrustdetailOutparam { get; set; } = new List<hsetfss_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_ETF申赎_投资建议委托 : LSOutputBase
    {
        public List<hsetfss_adv_entrustdetailout> HsetfssAdvEntrustdetailout { get; set; } = new List<hsetfss_adv_entrustdetailout>();
        public List<hsetfss_advise_detail_out> HsetfssAdviseDetailOut { get; set; } = new List<hsetfss_advise_detail_out>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_债券买卖_委托下达 : LSOutputBase
    {
        public List<hsbond_entrustresultdetail> HsbondEntrustresultdetail { get; set; } = new List<hsbond_entrustresultdetail>();
        public List<hsbond_riskdetail> HsbondRiskdetail { get; set; } = new List<hsbond_riskdetail>();
    }
    public class LSOUTPUT_债券买卖_委托改单 : LSOutputBase
    {
        public List<hsbond_entrust_revise_out> HsbondEntrustReviseOut { get; set; } = new List<hsbond_entrust_revise_out>();
    }
    public class LSOUTPUT_债券买卖_委托风控试算 : LSOutputBase
    {
        public List<hsbond_entrustresultdetail> HsbondEntrustresultdetail { get; set; } = new List<hsbond_entrustresultdetail>();
        public List<hsbond_riskdetail> HsbondRiskdetail { get; set; } = new List<hsbond_riskdetail>();
    }
    public class LSOUTPUT_债券买卖_投资建议委托 : LSOutputBase
    {
        public List<hsbond_advise_detail_out> HsbondAdviseDetailOut { get; set; } = new List<hsbond_advise_detail_out>();
        public List<hsbond_advise_entrustdetail_out> HsbondAdviseEntrustdetailOut { get; set; } = new List<hsbond_advise_entrustdetail_out>();
        public List<hsbond_advise_riskdetail_out> HsbondAdviseRiskdetailOut { get; set; } = new List<hsbond_advise_riskdetail_out>();
    }
    public class LSOUTPUT_债券买卖_指令修改风控试算 : LSOutputBase
    {
        public List<belvotro_insriskdetail> HsbondInsriskdetail { get; set; } = new List<belvotro_insriskdetail>();
        public List<belvotro_riskdetailout> HsbondRiskdetailout { get; set; } = new List<belvotro_riskdetailout>();
    }
    public class LSOUTPUT_债券买卖_指令批量修改 : LSOutputBase
    {
        public List<belvotro_insmodifyout> HsbondInsmodifyout { get; set; } = new List<belvotro_insmodifyout>();
        public List<belvotro_insmodifyriskdetail> HsbondInsmodifyriskdetail { get; set; } = new List<belvotro_insmodifyriskdetail>();
    }
    public class LSOUTPUT_债券买卖_改单投资建议 : LSOutputBase
    {
        public List<hsbond_advisemodify> HsbondAdvisemodify { get; set; } = new List<hsbond_advisemodify>();
    }
    public class LSOUTPUT_债转股_委托下达 : LSOutputBase
    {
        public List<hsbond2stk_entrustresultdetail> Hsbond2stkEntrustresultdetail { get; set; } = new List<hsbond2stk_entrustresultdetail>();
        public List<hsbond2stk_riskdetail> Hsbond2stkRiskdetail { get; set; } = new List<hsbond2stk_riskdetail>();
    }
    public class LSOUTPUT_债转股_委托风控试算 : LSOutputBase
    {
        public List<hsbond2stk_entrustresultdetail> Hsbond2stkEntrustresultdetail { get; set; } = new List<hsbond2stk_entrustresultdetail>();
        public List<hsbond2stk_riskdetail> Hsbond2stkRiskdetail { get; set; } = new List<hsbond2stk_riskdetail>();
    }
    public class LSOUTPUT_债转股_投资建议委托 : LSOutputBase
    {
        public List<hsbond2stk_advise_advisedetail> Hsbond2stkAdviseAdvisedetail { get; set; } = new List<hsbond2stk_advise_advisedetail>();
        public List<hsbond2stk_advise_entrustdetail> Hsbond2stkAdviseEntrustdetail { get; set; } = new List<hsbond2stk_advise_entrustdetail>();
        public List<hsbond2stk_riskdetail> Hsbond2stkRiskdetail { get; set; } = new List<hsbond2stk_riskdetail>();
    }
    public class LSOUTPUT_发行类_委托下达 : LSOutputBase
    {
        public List<hsissue_entrustresultdetail> HsissueEntrustresultdetail { get; set; } = new List<hsissue_entrustresultdetail>();
        public List<hsissue_riskdetail> HsissueRiskdetail { get; set; } = new List<hsissue_riskdetail>();
    }
    public class LSOUTPUT_发行类_委托风控试算 : LSOutputBase
    {
        public List<hsissue_entrustresultdetail> HsissueEntrustresultdetail { get; set; } = new List<hsissue_entrustresultdetail>();
        public List<hsissue_riskdetail> HsissueRiskdetail { get; set; } = new List<hsissue_riskdetail>();
    }
    public class LSOUTPUT_发行类_投资建议委托 : LSOutputBase
    {
        public List<hsissue_advise_advisedetail> HsissueAdviseAdvisedetail { get; set; } = new List<hsissue_advise_advisedetail>();
        public List<hsissue_advise_entrustdetail> HsissueAdviseEntrustdetail { get; set; } = new List<hsissue_advise_entrustdetail>();
        public List<hsissue_riskdetail> HsissueRiskdetail { get; set; } = new List<hsissue_riskdetail>();
    }
    public class LSOUTPUT_回购_委托下达 : LSOutputBase
    {
        public List<hsrepo_entrustdetail_outparam> HsrepoEntrustdetailOutparam { get; set; } = new List<hsrepo_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_回购_委托改单 : LSOutputBase
    {
        public List<hsrepo_entrust_revise_out> HsrepoEntrustReviseOut { get; set; } = new List<hsrepo_entrust_revise_out>();
    }
    public class LSOUTPUT_回购_委托风控试算 : LSOutputBase
    {
        public List<hsrepo_entrustdetail_outparam> HsrepoEntrustdetailOutparam { get; set; } = new List<hsrepo_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_回购_投资建议委托 : LSOutputBase
    {
        public List<hsrepo_adv_entrustdetailout> HsrepoAdvEntrustdetailout { get; set; } = new List<hsrepo_adv_entrustdetailout>();
        public List<hsrepo_advise_detail_out> HsrepoAdviseDetailOut { get; set; } = new List<hsrepo_advise_detail_out>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_回购_指令修改风控试算 : LSOutputBase
    {
        public List<hsrepo_ins_riskdetail_out> HsrepoInsRiskdetailOut { get; set; } = new List<hsrepo_ins_riskdetail_out>();
        public List<hsrepo_insriskdetail> HsrepoInsriskdetail { get; set; } = new List<hsrepo_insriskdetail>();
    }
    public class LSOUTPUT_回购_指令批量下达 : LSOutputBase
    {
        public List<hsrepo_insdirectdeatil_out> HsrepoInsdirectdeatilOut { get; set; } = new List<hsrepo_insdirectdeatil_out>();
        public List<zlpub_hg_insrisk_list> ZlpubHgInsriskList { get; set; } = new List<zlpub_hg_insrisk_list>();
    }
    public class LSOUTPUT_回购_指令批量修改 : LSOutputBase
    {
        public List<hsrepo_ins_modify_out> HsrepoInsModifyOut { get; set; } = new List<hsrepo_ins_modify_out>();
        public List<zlpub_modifyriskdetail> ZlpubModifyriskdetail { get; set; } = new List<zlpub_modifyriskdetail>();
    }
    public class LSOUTPUT_回购_改单投资建议 : LSOutputBase
    {
        public List<hsrepo_advise_revisentrust_out> HsrepoAdviseRevisentrustOut { get; set; } = new List<hsrepo_advise_revisentrust_out>();
    }
    public class LSOUTPUT_固定收益_债转股指令下达 : LSOutputBase
    {
        public List<hsfix_zzginsdirectdetail_out> HsfixZzginsdirectdetailOut { get; set; } = new List<hsfix_zzginsdirectdetail_out>();
        public List<hsfix_zzginsrisk_outparam> HsfixZzginsriskOutparam { get; set; } = new List<hsfix_zzginsrisk_outparam>();
    }
    public class LSOUTPUT_固定收益_固定收益委托下达 : LSOutputBase { }
    public class LSOUTPUT_固定收益_固定收益投资建议委托 : LSOutputBase { }
    public class LSOUTPUT_固定收益_固定收益指令批量下达 : LSOutputBase
    {
        public List<hsfix_insdirectdeatil_outparam> HsfixInsdirectdeatilOutparam { get; set; } = new List<hsfix_insdirectdeatil_outparam>();
        public List<hsfix_insrisk_outparam> HsfixInsriskOutparam { get; set; } = new List<hsfix_insrisk_outparam>();
    }
    public class LSOUTPUT_固定收益_电子化指令批量下达 : LSOutputBase
    {
        public List<hsfix_insdirectdeatil_outparam> HsfixInsdirectdeatilOutparam { get; set; } = new List<hsfix_insdirectdeatil_outparam>();
        public List<hsfix_insrisk_outparam> HsfixInsriskOutparam { get; set; } = new List<hsfix_insrisk_outparam>();
    }
    public class LSOUTPUT_埋单策略方案_投资建议_现货埋单方案价格单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_投资建议_现货埋单方案手工单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_投资建议_现货埋单方案撤销 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案价格单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案手工单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案手工触发 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案撤销 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案暂停 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案止盈止损单新建 : LSOutputBase { }
    public class LSOUTPUT_埋单策略方案_现货埋单方案激活 : LSOutputBase { }
    public class LSOUTPUT_基础信息_交易对手联系人修改 : LSOutputBase { }
    public class LSOUTPUT_基础信息_交易对手联系人删除 : LSOutputBase { }
    public class LSOUTPUT_基础信息_交易对手联系人新增 : LSOutputBase { }
    public class LSOUTPUT_基础信息_债券全价获取 : LSOutputBase
    {
        public double FullPrice { get; set; }
    }
    public class LSOUTPUT_基础信息_债券到期收益率获取 : LSOutputBase
    {
        public double MatureYield { get; set; }
    }
    public class LSOUTPUT_基础信息_债券应计利息获取 : LSOutputBase
    {
        public double Intr { get; set; }
    }
    public class LSOUTPUT_基础信息_回购参数获取 : LSOutputBase
    {
        public double HgParamValue { get; set; }
    }
    public class LSOUTPUT_基础信息_证券信息获取 : LSOutputBase
    {
        public double LastPrice { get; set; }
        public double YesterdayClosePrice { get; set; }
    }
    public class LSOUTPUT_基础信息_麦氏久期获取 : LSOutputBase
    {
        public double MsMaturity { get; set; }
    }
    public class LSOUTPUT_基金拆分合并_委托下达 : LSOutputBase
    {
        public List<hsjjcfhb_entrustdetail_outparam> HsjjcfhbEntrustdetailOutparam { get; set; } = new List<hsjjcfhb_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_基金拆分合并_委托风控试算 : LSOutputBase
    {
        public List<hsjjcfhb_entrustdetail_outparam> HsjjcfhbEntrustdetailOutparam { get; set; } = new List<hsjjcfhb_entrustdetail_outparam>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_基金拆分合并_投资建议委托 : LSOutputBase
    {
        public List<hsjjcfhb_adv_entrustdetailout> HsjjcfhbAdvEntrustdetailout { get; set; } = new List<hsjjcfhb_adv_entrustdetailout>();
        public List<hsjjcfhb_advise_detail_out> HsjjcfhbAdviseDetailOut { get; set; } = new List<hsjjcfhb_advise_detail_out>();
        public List<qypub_riskdetail> QypubRiskdetail { get; set; } = new List<qypub_riskdetail>();
    }
    public class LSOUTPUT_大宗交易_委托下达 : LSOutputBase
    {
        public List<hsbulk_entrust_riskdetail_out> HsbulkEntrustRiskdetailOut { get; set; } = new List<hsbulk_entrust_riskdetail_out>();
        public List<hsbulk_entrustdetail> HsbulkEntrustdetail { get; set; } = new List<hsbulk_entrustdetail>();
    }
    public class LSOUTPUT_大宗交易_投资建议委托下达 : LSOutputBase
    {
        public List<hsbulk_advise_detail_out> HsbulkAdviseDetailOut { get; set; } = new List<hsbulk_advise_detail_out>();
        public List<hsbulk_advise_entrustdetail> HsbulkAdviseEntrustdetail { get; set; } = new List<hsbulk_advise_entrustdetail>();
        public List<hsbulk_entrust_riskdetail_out> HsbulkEntrustRiskdetailOut { get; set; } = new List<hsbulk_entrust_riskdetail_out>();
    }
    public class LSOUTPUT_客户端缓存查询_同发行人债券信息查询 : LSOutputBase
    {
        public double IssueAmount { get; set; }
        public int ListingDate { get; set; }
        public int MarketNo { get; set; }
        public int MaturityDate { get; set; }
        public int PublishDate { get; set; }
        public string ReportCode { get; set; }
        public string StockName { get; set; }
    }
    public class LSOUTPUT_开基申赎_委托下达 : LSOutputBase
    {
        public List<hskjss_entrust_riskdetail_out> HskjssEntrustRiskdetailOut { get; set; } = new List<hskjss_entrust_riskdetail_out>();
        public List<hskjss_entrustdetail> HskjssEntrustdetail { get; set; } = new List<hskjss_entrustdetail>();
    }
    public class LSOUTPUT_开基申赎_委托风控试算 : LSOutputBase
    {
        public List<hskjss_entrust_riskdetail_out> HskjssEntrustRiskdetailOut { get; set; } = new List<hskjss_entrust_riskdetail_out>();
        public List<hskjss_entrustdetail> HskjssEntrustdetail { get; set; } = new List<hskjss_entrustdetail>();
    }
    public class LSOUTPUT_开基申赎_投资建议委托 : LSOutputBase
    {
        public List<hskjss_advise_detail_out> HskjssAdviseDetailOut { get; set; } = new List<hskjss_advise_detail_out>();
        public List<hskjss_advise_entrustdetail_out> HskjssAdviseEntrustdetailOut { get; set; } = new List<hskjss_advise_entrustdetail_out>();
        public List<hskjss_advise_riskdetail_out> HskjssAdviseRiskdetailOut { get; set; } = new List<hskjss_advise_riskdetail_out>();
    }
    public class LSOUTPUT_开基申赎_指令修改风控试算 : LSOutputBase
    {
        public List<hskjss_ins_riskdetail_out> HskjssInsRiskdetailOut { get; set; } = new List<hskjss_ins_riskdetail_out>();
        public List<hskjss_insriskdetail> HskjssInsriskdetail { get; set; } = new List<hskjss_insriskdetail>();
    }
    public class LSOUTPUT_开基申赎_指令批量修改 : LSOutputBase
    {
        public List<hskjss_ins_modify_out> HskjssInsModifyOut { get; set; } = new List<hskjss_ins_modify_out>();
        public List<hskjss_ins_modifyriskdetail> HskjssInsModifyriskdetail { get; set; } = new List<hskjss_ins_modifyriskdetail>();
    }
    public class LSOUTPUT_投票_委托下达 : LSOutputBase
    {
        public List<hsvote_entrustresultdetail> HsvoteEntrustresultdetail { get; set; } = new List<hsvote_entrustresultdetail>();
        public List<hsvote_riskdetail> HsvoteRiskdetail { get; set; } = new List<hsvote_riskdetail>();
    }
    public class LSOUTPUT_投票_投资建议委托 : LSOutputBase
    {
        public List<hsvote_advisebiz_entrustdetail> HsvoteAdvisebizEntrustdetail { get; set; } = new List<hsvote_advisebiz_entrustdetail>();
        public List<hsvote_advisegbiz_advisedetail> HsvoteAdvisegbizAdvisedetail { get; set; } = new List<hsvote_advisegbiz_advisedetail>();
        public List<hsvote_riskdetail> HsvoteRiskdetail { get; set; } = new List<hsvote_riskdetail>();
    }
    public class LSOUTPUT_新债交易_委托下达 : LSOutputBase
    {
        public List<hsbond_entrustresultdetail> HsbondEntrustresultdetail { get; set; } = new List<hsbond_entrustresultdetail>();
        public List<hsbond_riskdetail> HsbondRiskdetail { get; set; } = new List<hsbond_riskdetail>();
    }
    public class LSOUTPUT_新债交易_指令批量下达 : LSOutputBase
    {
        public List<hsbond_insdealdetail> HsbondInsdealdetail { get; set; } = new List<hsbond_insdealdetail>();
        public List<hsbond_insriskdetail> HsbondInsriskdetail { get; set; } = new List<hsbond_insriskdetail>();
    }
    public class LSOUTPUT_新债交易_指令批量修改 : LSOutputBase
    {
        public List<belvotro_insmodifyout> HsbondInsmodifyout { get; set; } = new List<belvotro_insmodifyout>();
        public List<belvotro_insmodifyriskdetail> HsbondInsmodifyriskdetail { get; set; } = new List<belvotro_insmodifyriskdetail>();
    }
    public class LSOUTPUT_权益买卖_委托下达 : LSOutputBase
    {
        public List<hsmm_entrust_riskdetail_out> HsmmEntrustRiskdetailOut { get; set; } = new List<hsmm_entrust_riskdetail_out>();
        public List<hsmm_entrustdetail> HsmmEntrustdetail { get; set; } = new List<hsmm_entrustdetail>();
    }
    public class LSOUTPUT_权益买卖_委托改单 : LSOutputBase
    {
        public List<hsmm_entrust_revise_out> HsmmEntrustReviseOut { get; set; } = new List<hsmm_entrust_revise_out>();
    }
    public class LSOUTPUT_权益买卖_委托风控试算 : LSOutputBase
    {
        public List<hsmm_entrust_riskdetail_out> HsmmEntrustRiskdetailOut { get; set; } = new List<hsmm_entrust_riskdetail_out>();
        public List<hsmm_entrustdetail> HsmmEntrustdetail { get; set; } = new List<hsmm_entrustdetail>();
    }
    public class LSOUTPUT_权益买卖_投资建议委托 : LSOutputBase
    {
        public List<hsmm_advise_detail_out> HsmmAdviseDetailOut { get; set; } = new List<hsmm_advise_detail_out>();
        public List<hsmm_advise_entrustdetail_out> HsmmAdviseEntrustdetailOut { get; set; } = new List<hsmm_advise_entrustdetail_out>();
        public List<hsmm_advise_riskdetail_out> HsmmAdviseRiskdetailOut { get; set; } = new List<hsmm_advise_riskdetail_out>();
    }
    public class LSOUTPUT_权益买卖_投资建议改单 : LSOutputBase
    {
        public List<hsmm_advise_revisentrust_out> HsmmAdviseRevisentrustOut { get; set; } = new List<hsmm_advise_revisentrust_out>();
    }
    public class LSOUTPUT_权益买卖_指令修改风控试算 : LSOutputBase
    {
        public List<hsmm_ins_riskdetail_out> HsmmInsRiskdetailOut { get; set; } = new List<hsmm_ins_riskdetail_out>();
        public List<hsmm_insriskdetail> HsmmInsriskdetail { get; set; } = new List<hsmm_insriskdetail>();
    }
    public class LSOUTPUT_权益买卖_指令批量修改 : LSOutputBase
    {
        public List<hsmm_ins_modify_out> HsmmInsModifyOut { get; set; } = new List<hsmm_ins_modify_out>();
        public List<hsmm_ins_modifyriskdetail> HsmmInsModifyriskdetail { get; set; } = new List<hsmm_ins_modifyriskdetail>();
    }
    public class LSOUTPUT_权益公共_指令成交录入 : LSOutputBase
    {
        public int InsOpFlag { get; set; }
        public List<jy_oimport_insdealinforesult> JyOimportInsdealinforesult { get; set; } = new List<jy_oimport_insdealinforesult>();
    }
    public class LSOUTPUT_权益公共_指令查看状态更新 : LSOutputBase
    {
        public List<qypub_insnewflagmodify_out> QypubInsnewflagmodifyOut { get; set; } = new List<qypub_insnewflagmodify_out>();
    }
    public class LSOUTPUT_权益基础查询_回购日期获取 : LSOutputBase
    {
        public int ActualGhDate { get; set; }
        public int LastSettlementDate { get; set; }
    }
    public class LSOUTPUT_权益缓存查询_债券交易主体缓存加载 : LSOutputBase
    {
        public List<qyclient_bondinvestorcache> QyclientBondinvestorcache { get; set; } = new List<qyclient_bondinvestorcache>();
    }
    public class LSOUTPUT_权益缓存查询_债券交易员缓存加载 : LSOutputBase
    {
        public List<qyclient_bondtradeinfocache> QyclientBondtradeinfocache { get; set; } = new List<qyclient_bondtradeinfocache>();
    }
    public class LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 : LSOutputBase
    {
        public List<qyclient_bondfixedcodecache> QyclientBondfixedcodecache { get; set; } = new List<qyclient_bondfixedcodecache>();
    }
    public class LSOUTPUT_沪深公共_交易可用数量查询 : LSOutputBase
    {
        public List<hspub_jyspotenableamount_out> HspubJyspotenableamountOut { get; set; } = new List<hspub_jyspotenableamount_out>();
    }
    public class LSOUTPUT_沪深公共_投资建议按委托序号撤单 : LSOutputBase { }
    public class LSOUTPUT_沪深公共_指令可用数量查询 : LSOutputBase
    {
        public List<hspub_insenableamountreturn_out> HspubInsenableamountreturnOut { get; set; } = new List<hspub_insenableamountreturn_out>();
    }
    public class LSOUTPUT_沪深公共_按委托序号撤单 : LSOutputBase
    {
        public List<qypub_osecupubcanentreturn> QypubOsecupubcanentreturn { get; set; } = new List<qypub_osecupubcanentreturn>();
    }
    public class LSOUTPUT_沪深公共_沪深竞价指令批量撤销 : LSOutputBase
    {
        public List<hspub_opubinscancelreturn> HspubOpubinscancelreturn { get; set; } = new List<hspub_opubinscancelreturn>();
    }
    public class LSOUTPUT_沪深查询_现货最大可买入数量查询 : LSOutputBase
    {
        public List<hscx_spotbuyamountmax> HscxSpotbuyamountmax { get; set; } = new List<hscx_spotbuyamountmax>();
    }
    public class LSOUTPUT_港股通交易_改单 : LSOutputBase
    {
        public List<hktrd_bizreentrustreturn> HktrdBizreentrustreturn { get; set; } = new List<hktrd_bizreentrustreturn>();
    }
    public class LSOUTPUT_港股通交易_港股通按委托序号撤单 : LSOutputBase
    {
        public List<hktrd_sparamcancelout> HktrdSparamcancelout { get; set; } = new List<hktrd_sparamcancelout>();
    }
    public class LSOUTPUT_港股通投资建议_改单投资建议 : LSOutputBase
    {
        public List<hkadv_advise_revisentrust_out> HkadvAdviseRevisentrustOut { get; set; } = new List<hkadv_advise_revisentrust_out>();
    }
    public class LSOUTPUT_系统类_下N个交易日获取 : LSOutputBase
    {
        public int TradeDate { get; set; }
    }
    public class LSOUTPUT_股转交易_按委托序号撤单 : LSOutputBase
    {
        public List<neeqtrd_sparamcancelout> NeeqtrdSparamcancelout { get; set; } = new List<neeqtrd_sparamcancelout>();
    }
    public class LSOUTPUT_融资融券公共_融资融券按委托序号撤单 : LSOutputBase
    {
        public List<qypub_osecupubcanentreturn> QypubOsecupubcanentreturn { get; set; } = new List<qypub_osecupubcanentreturn>();
    }
    public class LSOUTPUT_融资融券申购_委托 : LSOutputBase
    {
        public List<crdapply_entrustresultdetail> CrdapplyEntrustresultdetail { get; set; } = new List<crdapply_entrustresultdetail>();
        public List<crdapply_riskdetail> CrdapplyRiskdetail { get; set; } = new List<crdapply_riskdetail>();
    }
    public class LSOUTPUT_融资融券申购_投资建议委托 : LSOutputBase
    {
        public List<crdapply_advise_advisedetail> CrdapplyAdviseAdvisedetail { get; set; } = new List<crdapply_advise_advisedetail>();
        public List<crdapply_advise_entrustdetail> CrdapplyAdviseEntrustdetail { get; set; } = new List<crdapply_advise_entrustdetail>();
        public List<crdapply_riskdetail> CrdapplyRiskdetail { get; set; } = new List<crdapply_riskdetail>();
    }
    public class LSOUTPUT_要约收购_委托下达 : LSOutputBase
    {
        public List<hsyysg_entrustresultdetail> HsyysgEntrustresultdetail { get; set; } = new List<hsyysg_entrustresultdetail>();
        public List<hsyysg_riskdetail> HsyysgRiskdetail { get; set; } = new List<hsyysg_riskdetail>();
    }
    public class LSOUTPUT_要约收购_投资建议委托 : LSOutputBase
    {
        public List<hsyysg_advisebiz_entrustdetail> HsyysgAdvisebizEntrustdetail { get; set; } = new List<hsyysg_advisebiz_entrustdetail>();
        public List<hsyysg_advisegbiz_advisedetail> HsyysgAdvisegbizAdvisedetail { get; set; } = new List<hsyysg_advisegbiz_advisedetail>();
        public List<hsyysg_riskdetail> HsyysgRiskdetail { get; set; } = new List<hsyysg_riskdetail>();
    }
    public class LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案强制撤销 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案新建 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 : LSOutputBase { }
    public class LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 : LSOutputBase { }
    public class belvotro_insmodifyout
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class belvotro_insmodifyriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class belvotro_insriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class belvotro_riskdetailout
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class crdapply_advise_advisedetail
    {
        public int AdviseId { get; set; }
    }
    public class crdapply_advise_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class crdapply_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class crdapply_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hkadv_advise_revisentrust_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hkadv_entrust_revise_in
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
    }
    public class hktrd_bizreentrustreturn
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hktrd_bizreviseentrust
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
    }
    public class hktrd_entrustserialno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class hktrd_sparamcancelout
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsbond2stk_advise_advisedetail
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsbond2stk_advise_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsbond2stk_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsbond2stk_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsbond2stk_spotentrust
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsbond_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsbond_advise_entrustdetail_out
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsbond_advise_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsbond_advisemodify
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsbond_entrust_revise_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsbond_entrustorder
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsbond_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsbond_insdealdetail
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsbond_insmodifyin
    {
        public double InsAmount { get; set; }
        public int InsEndDate { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hsbond_insmodriskchin
    {
        public double InsAmount { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hsbond_insriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int DisplayUnit { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public double SetValue { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsbond_reviseentrust
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
    }
    public class hsbond_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsbulk_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsbulk_advise_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsbulk_entrust_inparam
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char InvestType { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public string PhoneNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsbulk_entrust_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsbulk_entrustdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hscx_spotbuyamountmax
    {
        public double BuyAmountMax { get; set; }
        public string TargetReportCode { get; set; }
    }
    public class hscx_spotbuyamountmaxin
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public int FundId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class hsetfss_adv_entrustdetailout
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsetfss_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsetfss_entrustdetail_outparam
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsetfss_entrustdirect_inparam
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsfix_entrustorder
    {
        public int AssetId { get; set; }
        public int ClearSpeed { get; set; }
        public int CombiId { get; set; }
        public int ContactId { get; set; }
        public string CustomOrderNo { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public string PhoneNo { get; set; }
        public string ReportCode { get; set; }
        public string RivalSeat { get; set; }
        public string RivalTradercode { get; set; }
        public string ThirdRemark { get; set; }
        public int TradeRivalNo { get; set; }
        public string RivalCompanycode { get; set; }
    }
    public class hsfix_insdirect_inparam
    {
        public int AssetId { get; set; }
        public int ClearSpeed { get; set; }
        public int CombiId { get; set; }
        public int ContactId { get; set; }
        public string EngagedNo { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public double MatureYield { get; set; }
        public string PhoneNo { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public string RivalSeat { get; set; }
        public string RivalTradercode { get; set; }
        public int TradeOperator { get; set; }
        public int TradeRivalNo { get; set; }
    }
    public class hsfix_insdirectdeatil_outparam
    {
        public int CompanyId { get; set; }
        public string ErrorInfo { get; set; }
        public int InnerErrorNo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsfix_insrisk_outparam
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsfix_insriskprecheck_inparam
    {
        public int AssetId { get; set; }
        public int ClearSpeed { get; set; }
        public int CombiId { get; set; }
        public string EngagedNo { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public double MatureYield { get; set; }
        public string PhoneNo { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public string RivalSeat { get; set; }
        public string RivalTradercode { get; set; }
        public int TradeOperator { get; set; }
        public int TradeRivalNo { get; set; }
    }
    public class hsfix_zzginsdirect_inparam
    {
        public int AssetId { get; set; }
        public int ClearSpeed { get; set; }
        public int CombiId { get; set; }
        public string EngagedNo { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public double InsAmount { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public string PhoneNo { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public string RivalSeat { get; set; }
        public string RivalTradercode { get; set; }
        public int TradeOperator { get; set; }
    }
    public class hsfix_zzginsdirectdetail_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsfix_zzginsrisk_outparam
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsissue_advise_advisedetail
    {
        public int AdviseId { get; set; }
    }
    public class hsissue_advise_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsissue_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsissue_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsissue_spotentrust
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsjjcfhb_adv_entrustdetailout
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsjjcfhb_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsjjcfhb_entrustdetail_outparam
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsjjcfhb_entrustdirect_inparam
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hskjss_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hskjss_advise_entrustdetail_out
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hskjss_advise_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hskjss_entrust_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hskjss_entrustdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hskjss_entrustorder
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hskjss_ins_modify_in
    {
        public int InsEndDate { get; set; }
        public int InsId { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hskjss_ins_modify_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class hskjss_ins_modifyriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class hskjss_ins_riskdetail_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsId { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hskjss_insriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsmm_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsmm_advise_entrustdetail_out
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsmm_advise_revisentrust_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsmm_advise_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double DenominatorValue { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public double NumeratorValue { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsmm_entrust_revise_in
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
    }
    public class hsmm_entrust_revise_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsmm_entrust_riskdetail_out
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double DenominatorValue { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public double NumeratorValue { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsmm_entrustdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsmm_entrustorder
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsmm_ins_modify_in
    {
        public double InsAmount { get; set; }
        public int InsEndDate { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hsmm_ins_modify_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class hsmm_ins_modifyriskcheck_in
    {
        public double InsAmount { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hsmm_ins_modifyriskdetail
    {
        public double CalcValue { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double DenominatorValue { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public double NumeratorValue { get; set; }
        public string RemarkShort { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class hsmm_ins_riskdetail_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsmm_insriskdetail
    {
        public double CalcValue { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double DenominatorValue { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public double NumeratorValue { get; set; }
        public string RemarkShort { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hspub_insavailable_in
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public double InsPrice { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class hspub_insenableamountreturn_out
    {
        public double AvailableAmount { get; set; }
        public int CombiId { get; set; }
        public string ReportCode { get; set; }
    }
    public class hspub_jyspotenableamount_out
    {
        public string ReportCode { get; set; }
        public double StockEnableAmount { get; set; }
    }
    public class hspub_jyspotenableamountin
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }
    public class hspub_opubinscancelreturn
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public int InsId { get; set; }
    }
    public class hsrepo_adv_entrustdetailout
    {
        public int AdviseId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsrepo_advise_detail_out
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsrepo_advise_revisentrust_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsrepo_entrust_revise_in
    {
        public double EntrustAmount { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
    }
    public class hsrepo_entrust_revise_out
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class hsrepo_entrustdetail_outparam
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsrepo_entrustdirect_inparam
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsrepo_ins_modify_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class hsrepo_ins_riskdetail_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsrepo_insdirect_inparam
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public int TradeOperator { get; set; }
    }
    public class hsrepo_insdirectdeatil_out
    {
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsId { get; set; }
        public char InsStatus { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsrepo_insmodify_inparam
    {
        public int InsEndDate { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public string Remark { get; set; }
    }
    public class hsrepo_insriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsvote_advisebiz_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsvote_advisegbiz_advisedetail
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsvote_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsvote_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsvote_spotentrust
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class hsyysg_advisebiz_entrustdetail
    {
        public int AdviseId { get; set; }
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
    }
    public class hsyysg_advisegbiz_advisedetail
    {
        public int AdviseId { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsyysg_entrustresultdetail
    {
        public int BatchSerialNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorPathinfo { get; set; }
        public int RiskSerialNo { get; set; }
        public char RiskWarningFlag { get; set; }
        public int ExternalOrdid { get; set; }
    }
    public class hsyysg_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class hsyysg_spotentrust
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class jy_oimport_insdealinfo
    {
        public double DealAmount { get; set; }
        public double DealPrice { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int TradeInterfaceType { get; set; }
    }
    public class jy_oimport_insdealinforesult
    {
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public double DealAmount { get; set; }
        public double DealPrice { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }
    public class neeqtrd_entrustserialno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class neeqtrd_sparamcancelout
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class newsecubond_direct : LSParamBase
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public string CustomOrderNo { get; set; }
        public string EngagedNo { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public double InsAmount { get; set; }
        public int InsBeginDate { get; set; }
        public int InsEndDate { get; set; }
        public double InsPrice { get; set; }
        public char InsTargetType { get; set; }
        public double InstrTargetValue { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public char OperFlag { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public string RivalCompanycode { get; set; }
        public string RivalTradeParty { get; set; }
        public string RivalTradercode { get; set; }
        public int SzBondTradeMethod { get; set; }
        public int TradeOperator { get; set; }
    }
    public class newsecubond_entrustorder
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public string CustomOrderNo { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int ExternalOrdid { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public char OperFlag { get; set; }
        public string ReportCode { get; set; }
        public string RivalCompanycode { get; set; }
        public string RivalTradePartyCode { get; set; }
        public string RivalTradercode { get; set; }
        public int SzBondTradeMethod { get; set; }
        public string ThirdRemark { get; set; }
    }
    public class qyclient_bondfixedcodecache
    {
        public string FixedCompanyCode { get; set; }
        public string FixedCompanyName { get; set; }
        public int MarketNo { get; set; }
    }
    public class qyclient_bondinvestorcache
    {
        public string CustomerShortname { get; set; }
        public string FixedCompanyCode { get; set; }
        public string TradeParty { get; set; }
        public string TradePartyType { get; set; }
    }
    public class qyclient_bondtradeinfocache
    {
        public string FixedCompanyCode { get; set; }
        public string OwnerOperatorCode { get; set; }
        public string OwnerOperatorName { get; set; }
    }
    public class qymdcl_scheme_new_manual
    {
        public int AlgoEntrustPriceInterval { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int FundId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public char RiskWarningInteractive { get; set; }
        public int TradeInterfaceType { get; set; }
    }
    public class qymdcl_scheme_new_price
    {
        public int AlgoEntrustPriceInterval { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int CompareDirection { get; set; }
        public int EndDate { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int FundId { get; set; }
        public int MarketNo { get; set; }
        public char QuotePriceType { get; set; }
        public int ReentrustTime { get; set; }
        public string ReportCode { get; set; }
        public char RiskWarningInteractive { get; set; }
        public string SchemeEndTime { get; set; }
        public string SchemeStartTime { get; set; }
        public int TradeInterfaceType { get; set; }
        public double TriggerPrice { get; set; }
        public char TriggerPriceType { get; set; }
    }
    public class qymdcl_scheme_new_stopsl
    {
        public int AlgoEntrustPriceInterval { get; set; }
        public char AlgoEntrustPriceType { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int EndDate { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int FundId { get; set; }
        public int MarketNo { get; set; }
        public char QuotePriceType { get; set; }
        public int ReentrustTime { get; set; }
        public string ReportCode { get; set; }
        public char RiskWarningInteractive { get; set; }
        public string SchemeEndTime { get; set; }
        public string SchemeStartTime { get; set; }
        public char StopOrderType { get; set; }
        public int TradeInterfaceType { get; set; }
        public double TriggerPrice { get; set; }
    }
    public class qymdcl_serial_no
    {
        public int AdvSerialNo { get; set; }
    }
    public class qypub_bondcamcache_in
    {
        public string Keyword { get; set; }
        public int MarketNo { get; set; }
    }
    public class qypub_bondinvestor_in
    {
        public string FixedCompanyCode { get; set; }
        public int MarketNo { get; set; }
    }
    public class qypub_bondtrader_in
    {
        public string FixedCompanyCode { get; set; }
        public int MarketNo { get; set; }
    }
    public class qypub_insnewflag_in
    {
        public int InsId { get; set; }
        public char NewinsFlag { get; set; }
    }
    public class qypub_insnewflagmodify_out
    {
        public int ErrorNo { get; set; }
    }
    public class qypub_osecupubcanentreturn
    {
        public int EntrustSerialNo { get; set; }
        public string ErrorInfo { get; set; }
        public int ErrorNo { get; set; }
    }
    public class qypub_osecupubserialno
    {
        public int EntrustSerialNo { get; set; }
    }
    public class qypub_riskdetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double DenominatorValue { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public double NumeratorValue { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
    }
    public class qyqlcl_lightstrategy_scheme_new
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double EachEntrustAmount { get; set; }
        public char EnableWithdrawOptimization { get; set; }
        public double EntrustAmount { get; set; }
        public char EntrustAmountMode { get; set; }
        public double EntrustAmountOffset { get; set; }
        public char EntrustAmountOffsetMode { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceMode { get; set; }
        public double EntrustPriceOffset { get; set; }
        public char EntrustPriceOffsetMode { get; set; }
        public char EntrustPriceType { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public char InvestType { get; set; }
        public double LimitPrice { get; set; }
        public char LimitPriceType { get; set; }
        public int MarketNo { get; set; }
        public double MinEntrustBalance { get; set; }
        public char OverPriceMode { get; set; }
        public int PercycleIntervalTime { get; set; }
        public char QuotePriceType { get; set; }
        public string ReportCode { get; set; }
        public char RiskWarningInteractive { get; set; }
        public string SchemeEndTime { get; set; }
        public string SchemeStartTime { get; set; }
        public char SecondEntrustPriceMode { get; set; }
        public char SecondMarketPriceTypeSh { get; set; }
        public char SecondMarketPriceTypeSz { get; set; }
        public char SecondQuotePriceType { get; set; }
        public char StockTargetType { get; set; }
        public int TradeInterfaceType { get; set; }
        public int WithdrawTime { get; set; }
    }
    public class qyqlcl_strategy_serial_no
    {
        public int StrategySerialNo { get; set; }
    }
    public class zlpub_hg_insrisk_list
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int DisplayUnit { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public double SetValue { get; set; }
        public int WarnOperation { get; set; }
    }
    public class zlpub_modifyriskdetail
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public int DisplayUnit { get; set; }
        public int FactLayerId { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public string RemarkShort { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
        public int IndexDailyModify { get; set; }
    }
    public class zlpub_oinscancelbatch
    {
        public string CancelReason { get; set; }
        public int InsId { get; set; }
    }
}

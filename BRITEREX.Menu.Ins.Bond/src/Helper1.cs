/*
 * Static converters that turn lists of service-layer records from several trading channels into
 * three shared view types. InsRisk holds risk-rule detail rows, InsMod holds per-instruction
 * modification results, and InsRiskCheckDetail holds risk-check results. Each method walks its
 * input once, allocates a new list, creates one fresh target object per source element and assigns
 * properties name for name, so output count and order match the input. No state is kept between
 * calls and no method calls another, so they can be used in any order. Properties a converter does
 * not assign keep whatever a newly constructed target object starts with.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.Service.EQ;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// Holds only static methods and no fields. The methods differ only in their source type and in
    /// which properties they carry over, so the notes on each method mark where those sets differ.
    /// </summary>
    public class Helper1
    {
        #region 债券
        #region 公共临控数据转换
        /// <summary>
        /// Maps KJSS modify-risk detail rows to InsRisk, carrying twenty shared rule, layer,
        /// threshold and warning properties, IndexDailyModify among them. A null list makes the
        /// foreach throw NullReferenceException, and a null element throws when its first property
        /// is read. An empty list yields an empty result. Numerator, Denominator, CompanyRuleId and
        /// RiskBatchNo are not set here.
        /// </summary>
        public static List<InsRisk> convertKJSSRiskOut(List<hskjss_ins_modifyriskdetail> zlmList)
        {
            List<InsRisk> imList = new List<InsRisk>();
            // Declared outside the loop but given a new instance on every pass, so each list entry
            // is a distinct object. Reusing one instance would make every entry show the last
            // row's values.
            InsRisk im;
            // Walks the list in order with no filter, so duplicate source rows produce duplicate
            // InsRisk entries.
            foreach (hskjss_ins_modifyriskdetail zlm in zlmList)
            {
                im = new InsRisk();
                im.CalcValue = zlm.CalcValue;
                im.CompareDirection = zlm.CompareDirection;
                im.ControlLayer = zlm.ControlLayer;
                im.DisplayUnit = zlm.DisplayUnit;
                im.FactLayerId = zlm.FactLayerId;
                im.IndexDailyModify = zlm.IndexDailyModify;
                im.InsId = zlm.InsId;
                im.InsStockId= zlm.InsStockId;
                im.LayerCollect = zlm.LayerCollect;
                im.LayerId = zlm.LayerId;
                im.RemarkShort = zlm.RemarkShort;
                im.RiskSerialNo = zlm.RiskSerialNo;
                im.RuleId = zlm.RuleId;
                im.RuleSummary = zlm.RuleSummary;
                im.RuleType = zlm.RuleType;
                im.RuleTypeName = zlm.RuleTypeName;
                im.SetValue = zlm.SetValue;
                im.StockCollect = zlm.StockCollect;
                im.WarnLevel = zlm.WarnLevel;
                im.WarnOperation = zlm.WarnOperation;
                imList.Add(im);
            }
            return imList;
        }


        
        /// <summary>
        /// Performs the same twenty-property mapping as convertKJSSRiskOut, for zlpub rows. It is a
        /// different method from convert1, which returns InsMod rather than InsRisk.
        /// </summary>
        public static List<InsRisk> convert(List<zlpub_modifyriskdetail> zlmList)
        {
            List<InsRisk> imList = new List<InsRisk>();
            InsRisk im;
            foreach (zlpub_modifyriskdetail zlm in zlmList)
            {
                im = new InsRisk();
                im.CalcValue = zlm.CalcValue;
                im.CompareDirection = zlm.CompareDirection;
                im.ControlLayer = zlm.ControlLayer;
                im.DisplayUnit = zlm.DisplayUnit;
                im.FactLayerId = zlm.FactLayerId;
                im.IndexDailyModify = zlm.IndexDailyModify;
                im.InsId = zlm.InsId;
                im.InsStockId= zlm.InsStockId;
                im.LayerCollect = zlm.LayerCollect;
                im.LayerId = zlm.LayerId;
                im.RemarkShort = zlm.RemarkShort;
                im.RiskSerialNo = zlm.RiskSerialNo;
                im.RuleId = zlm.RuleId;
                im.RuleSummary = zlm.RuleSummary;
                im.RuleType = zlm.RuleType;
                im.RuleTypeName = zlm.RuleTypeName;
                im.SetValue = zlm.SetValue;
                im.StockCollect = zlm.StockCollect;
                im.WarnLevel = zlm.WarnLevel;
                im.WarnOperation = zlm.WarnOperation;
                imList.Add(im);
            }
            return imList;
        }

        /// <summary>
        /// Equity variant of the modify-risk mapping, for hsmm rows. It assigns the twenty shared
        /// properties plus four more that the bond variant below leaves unset. Callers that show
        /// numerator, denominator, company rule or batch number must take this path, because the
        /// other modify-risk converters never fill those properties.
        /// </summary>
        public static List<InsRisk> convertEquityBuySellRiskDetail(List<hsmm_ins_modifyriskdetail> zlmList)
        {
            List<InsRisk> imList = new List<InsRisk>();
            InsRisk im;
            foreach (hsmm_ins_modifyriskdetail zlm in zlmList)
            {
                im = new InsRisk();
                im.CalcValue = zlm.CalcValue;
                im.CompareDirection = zlm.CompareDirection;
                im.ControlLayer = zlm.ControlLayer;
                im.DisplayUnit = zlm.DisplayUnit;
                im.FactLayerId = zlm.FactLayerId;
                im.IndexDailyModify = zlm.IndexDailyModify;
                im.InsId = zlm.InsId;
                im.InsStockId = zlm.InsStockId;
                im.LayerCollect = zlm.LayerCollect;
                im.LayerId = zlm.LayerId;
                im.RemarkShort = zlm.RemarkShort;
                im.RiskSerialNo = zlm.RiskSerialNo;
                im.RuleId = zlm.RuleId;
                im.RuleSummary = zlm.RuleSummary;
                im.RuleType = zlm.RuleType;
                im.RuleTypeName = zlm.RuleTypeName;
                im.SetValue = zlm.SetValue;
                im.StockCollect = zlm.StockCollect;
                im.WarnLevel = zlm.WarnLevel;
                im.WarnOperation = zlm.WarnOperation;
                // The source names differ here: NumeratorValue and DenominatorValue feed Numerator
                // and Denominator. A rename on either side must also be made in
                // convertEquityBuySellRiskDetailCommon, which repeats these lines.
                im.Numerator = zlm.NumeratorValue;
                im.Denominator = zlm.DenominatorValue;
                im.CompanyRuleId = zlm.CompanyRuleId;
                im.RiskBatchNo = zlm.RiskBatchNo;
                imList.Add(im);
            }
            return imList;
        }

        /// <summary>
        /// Bond variant for belvotro rows. It stops at WarnOperation, so Numerator, Denominator,
        /// CompanyRuleId and RiskBatchNo stay as a new InsRisk has them.
        /// </summary>
        public static List<InsRisk> convertBondBuySellRiskDetail(List<belvotro_insmodifyriskdetail> zlmList)
        {
            List<InsRisk> imList = new List<InsRisk>();
            InsRisk im;
            foreach (belvotro_insmodifyriskdetail zlm in zlmList)
            {
                im = new InsRisk();
                im.CalcValue = zlm.CalcValue;
                im.CompareDirection = zlm.CompareDirection;
                im.ControlLayer = zlm.ControlLayer;
                im.DisplayUnit = zlm.DisplayUnit;
                im.FactLayerId = zlm.FactLayerId;
                im.IndexDailyModify = zlm.IndexDailyModify;
                im.InsId = zlm.InsId;
                im.InsStockId = zlm.InsStockId;
                im.LayerCollect = zlm.LayerCollect;
                im.LayerId = zlm.LayerId;
                im.RemarkShort = zlm.RemarkShort;
                im.RiskSerialNo = zlm.RiskSerialNo;
                im.RuleId = zlm.RuleId;
                im.RuleSummary = zlm.RuleSummary;
                im.RuleType = zlm.RuleType;
                im.RuleTypeName = zlm.RuleTypeName;
                im.SetValue = zlm.SetValue;
                im.StockCollect = zlm.StockCollect;
                im.WarnLevel = zlm.WarnLevel;
                im.WarnOperation = zlm.WarnOperation;
                imList.Add(im);
            }
            return imList;
        }
        #endregion

        #region 公共修改返回
        /// <summary>
        /// Maps repo modification results to InsMod, one object per row with all nine result
        /// properties: the three error fields, IndexDailyModify, InsBatchSerialNo, InsId,
        /// InsStatus, InsStockId and RiskWarningFlag. Because input order is kept, entry i of the
        /// returned list matches row i from the service.
        /// </summary>
        public static List<InsMod> convert1(List<hsrepo_ins_modify_out> zlList)
        {
            List<InsMod> faList = new List<InsMod>();
            InsMod fa;
            // No check of ErrorNo or InsStatus happens here. Rows carrying error codes are
            // converted exactly like successful ones, and the caller must inspect them.
            foreach (hsrepo_ins_modify_out zl in zlList)
            {
                fa = new InsMod();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.IndexDailyModify = zl.IndexDailyModify;
                fa.InsBatchSerialNo = zl.InsBatchSerialNo;
                fa.InsId = zl.InsId;
                fa.InsStatus = zl.InsStatus;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }


        /// <summary>
        /// KJSS modification result. All nine InsMod fields are copied, including ErrorNo and
        /// ErrorPathinfo.
        /// </summary>
        public static List<InsMod> convertKJSS(List<hskjss_ins_modify_out> zlList)
        {
            List<InsMod> faList = new List<InsMod>();
            InsMod fa;
            foreach (hskjss_ins_modify_out zl in zlList)
            {
                fa = new InsMod();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.IndexDailyModify = zl.IndexDailyModify;
                fa.InsBatchSerialNo = zl.InsBatchSerialNo;
                fa.InsId = zl.InsId;
                fa.InsStatus = zl.InsStatus;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }

        /// <summary>
        /// Equity counterpart of convert1 for hsmm rows, with identical nine assignments. A
        /// property added to InsMod must be added to each of the four modify-result converters
        /// before it appears for every channel.
        /// </summary>
        public static List<InsMod> convertEquityBuySellParamOut(List<hsmm_ins_modify_out> zlList)
        {
            List<InsMod> faList = new List<InsMod>();
            InsMod fa;
            foreach (hsmm_ins_modify_out zl in zlList)
            {
                fa = new InsMod();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.IndexDailyModify = zl.IndexDailyModify;
                fa.InsBatchSerialNo = zl.InsBatchSerialNo;
                fa.InsId = zl.InsId;
                fa.InsStatus = zl.InsStatus;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }

        /// <summary>
        /// Bond counterpart for belvotro rows, with the same nine assignments. An empty input
        /// returns an empty list rather than null, so callers can iterate the result without a null
        /// check.
        /// </summary>
        public static List<InsMod> convertBondBuySellParamOut(List<belvotro_insmodifyout> zlList)
        {
            List<InsMod> faList = new List<InsMod>();
            InsMod fa;
            foreach (belvotro_insmodifyout zl in zlList)
            {
                fa = new InsMod();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.IndexDailyModify = zl.IndexDailyModify;
                fa.InsBatchSerialNo = zl.InsBatchSerialNo;
                fa.InsId = zl.InsId;
                fa.InsStatus = zl.InsStatus;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }

        #endregion

        #region 公共组合修改临控
        /// <summary>
        /// Maps repo risk-check results to InsRiskCheckDetail using six properties: the three error
        /// fields, InsId, InsStockId and RiskWarningFlag. Any other InsRiskCheckDetail property,
        /// such as RiskSerialNo, is left as a new object has it.
        /// </summary>
        public static List<InsRiskCheckDetail> convertRepoRiskOut(List<hsrepo_ins_riskdetail_out> zlList)
        {
            List<InsRiskCheckDetail> faList = new List<InsRiskCheckDetail>();
            InsRiskCheckDetail fa;
            foreach (hsrepo_ins_riskdetail_out zl in zlList)
            {
                fa = new InsRiskCheckDetail();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.InsId = zl.InsId;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }

        /// <summary>
        /// Equity counterpart of convertRepoRiskOut for hsmm rows, with the same six assignments
        /// and the same one-to-one, order-keeping output.
        /// </summary>
        public static List<InsRiskCheckDetail> convertEquityBuySellRiskDetailParamOut(List<hsmm_ins_riskdetail_out> zlList)
        {
            List<InsRiskCheckDetail> faList = new List<InsRiskCheckDetail>();
            InsRiskCheckDetail fa;
            foreach (hsmm_ins_riskdetail_out zl in zlList)
            {
                fa = new InsRiskCheckDetail();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.InsId = zl.InsId;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }

        /// <summary>
        /// Bond counterpart for belvotro rows, with the same six assignments. Like the others, it
        /// builds a fresh list and only reads the input list.
        /// </summary>
        public static List<InsRiskCheckDetail> convertBondBuySellRiskDetailParamOut(List<belvotro_riskdetailout> zlList)
        {
            List<InsRiskCheckDetail> faList = new List<InsRiskCheckDetail>();
            InsRiskCheckDetail fa;
            foreach (belvotro_riskdetailout zl in zlList)
            {
                fa = new InsRiskCheckDetail();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.InsId = zl.InsId;
                fa.InsStockId = zl.InsStockId;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }
        /// <summary>
        /// KJSS risk-check mapping. Unlike the three converters above, it carries RiskSerialNo and
        /// never sets InsStockId. Rows from this path are therefore identified by InsId plus risk
        /// serial number, and code reading InsStockId on them gets the new-object value.
        /// </summary>
        public static List<InsRiskCheckDetail> convertKJSSModifyRiskOut(List<hskjss_ins_riskdetail_out> zlList)
        {
            List<InsRiskCheckDetail> faList = new List<InsRiskCheckDetail>();
            InsRiskCheckDetail fa;
            foreach (hskjss_ins_riskdetail_out zl in zlList)
            {
                fa = new InsRiskCheckDetail();
                fa.ErrorInfo = zl.ErrorInfo;
                fa.ErrorNo = zl.ErrorNo;
                fa.ErrorPathinfo = zl.ErrorPathinfo;
                fa.InsId = zl.InsId;
                fa.RiskSerialNo = zl.RiskSerialNo;
                fa.RiskWarningFlag = zl.RiskWarningFlag;
                faList.Add(fa);
            }
            return faList;
        }
        #endregion
        #endregion
        #region 交易所回购
        /// <summary>
        /// Maps repo risk detail rows to InsRisk with nineteen properties. These are the
        /// modify-risk set without IndexDailyModify, which is never read from these source rows.
        /// The loop is the same one-object-per-row copy as the converters above.
        /// </summary>
        public static List<InsRisk> convertRepo(List<hsrepo_insriskdetail> oinsList)
        {
            List<InsRisk> bankinsList = new List<InsRisk>();
            InsRisk fd;
            foreach (hsrepo_insriskdetail ojim in oinsList)
            {
                fd = new InsRisk();
                fd.CalcValue = ojim.CalcValue;
                fd.CompareDirection = ojim.CompareDirection;
                fd.ControlLayer = ojim.ControlLayer;
                fd.DisplayUnit = ojim.DisplayUnit;
                fd.FactLayerId = ojim.FactLayerId;
                fd.InsId = ojim.InsId;
                fd.InsStockId = ojim.InsStockId;
                fd.LayerCollect = ojim.LayerCollect;
                fd.LayerId = ojim.LayerId;
                fd.RemarkShort = ojim.RemarkShort;
                fd.RiskSerialNo = ojim.RiskSerialNo;
                fd.RuleId = ojim.RuleId;
                fd.RuleSummary = ojim.RuleSummary;
                fd.RuleType = ojim.RuleType;
                fd.RuleTypeName = ojim.RuleTypeName;
                fd.SetValue = ojim.SetValue;
                fd.StockCollect = ojim.StockCollect;
                fd.WarnLevel = ojim.WarnLevel;
                fd.WarnOperation = ojim.WarnOperation;
                bankinsList.Add(fd);
            }
            return bankinsList;
        }
        /// <summary>
        /// KJSS counterpart of convertRepo with the same nineteen assignments. It reads plain
        /// detail rows, whereas convertKJSSRiskOut reads modify rows and also carries
        /// IndexDailyModify.
        /// </summary>
        public static List<InsRisk> convertkjssModify(List<hskjss_insriskdetail> oinsList)
        {
            List<InsRisk> bankinsList = new List<InsRisk>();
            InsRisk fd;
            foreach (hskjss_insriskdetail ojim in oinsList)
            {
                fd = new InsRisk();
                fd.CalcValue = ojim.CalcValue;
                fd.CompareDirection = ojim.CompareDirection;
                fd.ControlLayer = ojim.ControlLayer;
                fd.DisplayUnit = ojim.DisplayUnit;
                fd.FactLayerId = ojim.FactLayerId;
                fd.InsId = ojim.InsId;
                fd.InsStockId = ojim.InsStockId;
                fd.LayerCollect = ojim.LayerCollect;
                fd.LayerId = ojim.LayerId;
                fd.RemarkShort = ojim.RemarkShort;
                fd.RiskSerialNo = ojim.RiskSerialNo;
                fd.RuleId = ojim.RuleId;
                fd.RuleSummary = ojim.RuleSummary;
                fd.RuleType = ojim.RuleType;
                fd.RuleTypeName = ojim.RuleTypeName;
                fd.SetValue = ojim.SetValue;
                fd.StockCollect = ojim.StockCollect;
                fd.WarnLevel = ojim.WarnLevel;
                fd.WarnOperation = ojim.WarnOperation;
                bankinsList.Add(fd);
            }
            return bankinsList;
        }

        #endregion
        #region 公共参数
        /// <summary>
        /// Equity detail mapping for hsmm rows. It assigns the nineteen properties of convertRepo
        /// plus Numerator, Denominator, CompanyRuleId and RiskBatchNo, twenty-three assignments in
        /// all, and still leaves IndexDailyModify unset. Equity rows are the only detail rows whose
        /// output carries these four values.
        /// </summary>
        public static List<InsRisk> convertEquityBuySellRiskDetailCommon(List<hsmm_insriskdetail> oinsList)
        {
            List<InsRisk> bankinsList = new List<InsRisk>();
            InsRisk fd;
            foreach (hsmm_insriskdetail ojim in oinsList)
            {
                fd = new InsRisk();
                fd.CalcValue = ojim.CalcValue;
                fd.CompareDirection = ojim.CompareDirection;
                fd.ControlLayer = ojim.ControlLayer;
                fd.DisplayUnit = ojim.DisplayUnit;
                fd.FactLayerId = ojim.FactLayerId;
                fd.InsId = ojim.InsId;
                fd.InsStockId = ojim.InsStockId;
                fd.LayerCollect = ojim.LayerCollect;
                fd.LayerId = ojim.LayerId;
                fd.RemarkShort = ojim.RemarkShort;
                fd.RiskSerialNo = ojim.RiskSerialNo;
                fd.RuleId = ojim.RuleId;
                fd.RuleSummary = ojim.RuleSummary;
                fd.RuleType = ojim.RuleType;
                fd.RuleTypeName = ojim.RuleTypeName;
                fd.SetValue = ojim.SetValue;
                fd.StockCollect = ojim.StockCollect;
                fd.WarnLevel = ojim.WarnLevel;
                fd.WarnOperation = ojim.WarnOperation;
                // Uses the same NumeratorValue to Numerator and DenominatorValue to Denominator
                // renaming as convertEquityBuySellRiskDetail, so the two methods must change
                // together.
                fd.Numerator = ojim.NumeratorValue;
                fd.Denominator = ojim.DenominatorValue;
                fd.CompanyRuleId = ojim.CompanyRuleId;
                fd.RiskBatchNo = ojim.RiskBatchNo;
                bankinsList.Add(fd);
            }
            return bankinsList;
        }
        /// <summary>
        /// Bond detail mapping for belvotro rows, matching convertRepo's nineteen assignments. A
        /// null element throws NullReferenceException at its first property read. The rows
        /// converted before it are then not returned, because the list is only handed back after
        /// the loop finishes.
        /// </summary>
        public static List<InsRisk> convertBondBuySellRiskDetailCommon(List<belvotro_insriskdetail> oinsList)
        {
            List<InsRisk> bankinsList = new List<InsRisk>();
            InsRisk fd;
            foreach (belvotro_insriskdetail ojim in oinsList)
            {
                fd = new InsRisk();
                fd.CalcValue = ojim.CalcValue;
                fd.CompareDirection = ojim.CompareDirection;
                fd.ControlLayer = ojim.ControlLayer;
                fd.DisplayUnit = ojim.DisplayUnit;
                fd.FactLayerId = ojim.FactLayerId;
                fd.InsId = ojim.InsId;
                fd.InsStockId = ojim.InsStockId;
                fd.LayerCollect = ojim.LayerCollect;
                fd.LayerId = ojim.LayerId;
                fd.RemarkShort = ojim.RemarkShort;
                fd.RiskSerialNo = ojim.RiskSerialNo;
                fd.RuleId = ojim.RuleId;
                fd.RuleSummary = ojim.RuleSummary;
                fd.RuleType = ojim.RuleType;
                fd.RuleTypeName = ojim.RuleTypeName;
                fd.SetValue = ojim.SetValue;
                fd.StockCollect = ojim.StockCollect;
                fd.WarnLevel = ojim.WarnLevel;
                fd.WarnOperation = ojim.WarnOperation;
                bankinsList.Add(fd);
            }
            return bankinsList;
        }
        #endregion
    }
}

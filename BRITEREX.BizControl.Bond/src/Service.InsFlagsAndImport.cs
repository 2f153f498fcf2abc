/*
 * Sends two kinds of batch request through the LSControllerEQ taken from GContext. One marks a
 * list of instructions as old or new; the other imports deal records for instructions and maps the
 * per-row results back. Each method builds one input with a row per list element and makes a
 * single Call with -1 as the second argument.
 */
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.BizControl.Bond
{
    public partial class Service
    {
        #region 指令查看状态更新

        /// <summary>
        /// 指令查看状态更新
        /// </summary>
        /// <param name="insIdList">指令编号列表</param>
        /// <param name="setOld">设置标记，true老指令，false新指令</param>
        /// <returns></returns>
        internal int UpdateInsNewFlags(List<int> insIdList, bool setOld)
        {
            var input = new LSINPUT_权益公共_指令查看状态更新();
            // A null or empty list returns 0 before any call. Ids [5, 7] with setOld true send two
            // rows, both flagged '1'. Only the first output row's ErrorNo is returned.
            if (insIdList == null || insIdList.Count <= 0) return 0;
            foreach (int insId in insIdList)
            {
                input.QypubInsnewflagIn.Add(new qypub_insnewflag_in()
                {
                    InsId = insId,
                    NewinsFlag = setOld ? '1' : '0',
                });
            }
            LSOUTPUT_权益公共_指令查看状态更新 output = GContext.Get<LSControllerEQ>().LS_权益公共_指令查看状态更新.Call(input, -1);
            return output.QypubInsnewflagmodifyOut[0].ErrorNo;
        }
        #endregion 指令查看状态更新

        #region Data Import
        public List<DataImportOutEntity> DataImportAndBack(List<DataImportEntity> entity)
        {

            List<DataImportOutEntity> listOut = new List<DataImportOutEntity>();
            LSINPUT_权益公共_指令成交录入 Lsinput_权益公共 = new LSINPUT_权益公共_指令成交录入();
            // InsOpFlag is taken from the first entity only. An empty list throws here, and
            // DealFlag values on later entities are ignored.
            Lsinput_权益公共.InsOpFlag = entity[0].DealFlag;
            foreach (DataImportEntity p in entity)
            {
                Lsinput_权益公共.JyOimportInsdealinfo.Add(new jy_oimport_insdealinfo()
                {
                   
                    DealAmount = p.DealNum,
                    DealPrice = p.InsPrice,
                    TradeInterfaceType = p.InnerRemark,
                    InsId = p.InsId,
                    InsStockId = p.InsStockID,
                });
            }
            LSOUTPUT_权益公共_指令成交录入 Lsoutput_权益公共 = GContext.Get<LSControllerEQ>().LS_权益公共_指令成交录入.Call(Lsinput_权益公共, -1);
            // A null output or null result list is raised as an OException built from localized
            // message strings.
            if (Lsoutput_权益公共 == null || Lsoutput_权益公共.JyOimportInsdealinforesult == null) throw new OException(GContext.CurrLanguageManager.GetMessageString(BRITEREX.ExceptionBizControlBook.ExceptionBizControlBook.Warning), GContext.CurrLanguageManager.GetMessageString(BRITEREX.ExceptionBizControlBook.ExceptionBizControlBook.事物控制器未经实例化), true);
            foreach (jy_oimport_insdealinforesult p in Lsoutput_权益公共.JyOimportInsdealinforesult)
            {
                listOut.Add(new DataImportOutEntity(p));
            }

            foreach (DataImportOutEntity p in listOut)

            {
                // DealFlag on each result comes from the output's InsOpFlag, and the number of
                // results follows the output rows rather than the entities sent.
                p.DealFlag = Lsoutput_权益公共.InsOpFlag;

            }

            return listOut;
        }
        #endregion
    }
}

/*
 * Holds one instruction modification result, with error number and text, instruction identifiers,
 * the new status and the risk warning flag, all as plain settable properties.
 */
namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令修改结果：服务端返回的每条指令修改结果（由Helper1从各业务的修改出参转换而来）
    /// </summary>
    public class InsMod
    {
        public string ErrorInfo { get; set; }

        public int ErrorNo { get; set; }

        public string ErrorPathinfo { get; set; }

        public int IndexDailyModify { get; set; }

        public int InsBatchSerialNo { get; set; }

        public int InsId { get; set; }

        public char InsStatus { get; set; }

        public int InsStockId { get; set; }

        public char RiskWarningFlag { get; set; }
    }
}

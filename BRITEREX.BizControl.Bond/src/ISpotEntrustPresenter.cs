/*
 * Exposes one presenter call that reloads all spot entrust data from the server.
 */
using BRITEREX.EquityCommon;
using BRITEREX.Service.DE;

namespace BRITEREX.BizControl.Bond
{
    public interface ISpotEntrustPresenter
    {
        /// <summary>
        /// 全量初始化
        /// </summary>
        void AsyncReloadFromServer();
    }
}

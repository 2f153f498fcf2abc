using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 快速建仓的界面View
    /// </summary>
    internal interface IBondInsListPanelView
    {
        /// <summary>
        /// 错误的数据
        /// </summary>
        /// <param name="exception"></param>
        void OnError(Exception exception);

        /// <summary>
        /// 异步数据前回调
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// 异步数据后回调
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// 初始化数据回调
        /// </summary>
        /// <param name="temp"></param>
        void CallBackDataImport(System.Collections.Generic.List<DataImportOutEntity> temp);
    }
}

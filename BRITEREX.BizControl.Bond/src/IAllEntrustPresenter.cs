namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易-委托. 的响应器接口.
    /// </summary>
    public interface IAllEntrustPresenter
    {        
        /// <summary>
        /// 使用UI的过滤条件，从服务器端刷新数据
        /// </summary>
        void AsyncReloadFromServer();
    }
}

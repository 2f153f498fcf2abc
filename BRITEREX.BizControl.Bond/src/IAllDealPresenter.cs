namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易-成交. 的响应器接口.
    /// </summary>
    public interface IAllDealPresenter
    {        
        /// <summary>
        /// 使用UI的过滤条件，从服务器端刷新数据
        /// </summary>
        void AsyncReloadFromServer();
    }
}

using System;

namespace BRITEREX.BizControl.Bond
{   
    /// <summary>
    /// At Client Thread
    /// </summary>
    public interface IBaseView 
    {
        /// <summary>
        /// 获取失败处理
        /// </summary>
        /// <param name="exception"></param>
        void FailHandle(Exception exception);
    }

}

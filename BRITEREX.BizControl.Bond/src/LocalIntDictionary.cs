namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 局部的int类型字典
    /// </summary>
    public class LocalIntDictionary
    {
        /// <summary>
        /// 字典的键
        /// </summary>
        public int Key { get; set; }
        /// <summary>
        /// 字典的值
        /// </summary>
        public string Value { get; set; }
    }
}

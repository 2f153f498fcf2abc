// Stand-in for BRITEREX.Common.SortResult (the real client library is not available): the result of a SortFunc<T>
// comparison; the code names the same three outcomes with several words.
namespace BRITEREX.Common
{
    /// <summary>p 与 q 的比较结果: Less(p 在前), Equal, Greater(p 在后)</summary>
    public enum SortResult
    {
        Less = -1, 更小 = -1, Smaller = -1, LittleThen = -1, Right = -1,
        Equal = 0,
        Greater = 1, 更大 = 1, Larger = 1, Large = 1, More = 1, GreaterThen = 1, Left = 1,
    }
}

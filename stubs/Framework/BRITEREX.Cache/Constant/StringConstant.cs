// Stand-in for the string constants of BRITEREX.Cache.Constant (the real client library is not available): the
// values of the instruction settings that the order board reads and writes.
namespace BRITEREX.Cache.Constant
{
    /// <summary>字符串常量</summary>
    public static class StringConstant
    {
        /// <summary>下达后提示结果</summary>
        public const string InsParamNeedTip = "1";

        /// <summary>不再提示；也用作"不限定"的空选项串</summary>
        public const string InsParamNoTip = "";

        /// <summary>真</summary>
        public const string InsParamTrue = "1";
    }
}

// Stand-in for the string-hiding helpers of BRITEREX.Common (StringHelper.DoString, MyBase64.Ib2ZSshbzEBAvbP3yg;
// the real client library is not available). They decode nothing: DoString gives the same placeholder as the
// other string helpers for the same number; the base-64 helper returns a placeholder built from its argument.
namespace BRITEREX.Common
{
    public static class StringHelper
    {
        public static string DoString(int id) { return StringTable.Get(id); }
    }

    public static class MyBase64
    {
        public static string Ib2ZSshbzEBAvbP3yg(string encoded) { return "B" + encoded; }
    }
}

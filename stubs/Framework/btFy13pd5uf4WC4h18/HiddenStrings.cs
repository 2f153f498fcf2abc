// Stand-in for the string-hiding helpers that the compiled code calls (btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9,
// StringTable, StringTable.Strings, EncryptedStrings, Dictionary, RuntimeSupport.Startup). They decode nothing: each
// returns a placeholder made only of the number, the same for every helper ("S" + number), so the same number
// always gives the same string and different numbers different strings.
namespace btFy13pd5uf4WC4h18
{
    public static class kgbOBx7BanbFa22Hp9
    {
        public static string ol99ukmDA(int id) { return StringTable.Get(id); }
    }
}

/// <summary>隐藏字符串表（占位）</summary>
public static class StringTable
{
    public static string Get(int id) { return "S" + id; }

    public static class Strings
    {
        public static string Get(int id) { return StringTable.Get(id); }
    }
}

/// <summary>隐藏字符串表（占位）</summary>
public static class EncryptedStrings
{
    public static string Get(int id) { return StringTable.Get(id); }
}

namespace RuntimeSupport
{
    public static class Startup
    {
        /// <summary>无事可做</summary>
        public static void Initialize() { }
    }
}

/// <summary>隐藏字符串表（占位）</summary>
public static class StringTool
{
    public static class String_
    {
        public static string GetString(int id) { return StringTable.Get(id); }
    }
}

/// <summary>隐藏字符串表（占位；CommonOrderPanel 以 Dictionary.Get(n) 取字体名等）</summary>
public static class Dictionary
{
    public static string Get(int id) { return StringTable.Get(id); }
}

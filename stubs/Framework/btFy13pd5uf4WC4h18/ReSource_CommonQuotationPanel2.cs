// Stand-in for the string-hiding resource class ReSource_CommonQuotationPanel2 that the designer code of
// CommonQuotationPanel2 reads (global::BRITEREX.BizControl.Bond.ReSource_CommonQuotationPanel2.<name>_<number>). It
// decodes nothing: each member returns the placeholder of the number its name ends with (StringTable.Get).
namespace BRITEREX.BizControl.Bond
{
    public static class ReSource_CommonQuotationPanel2
    {
        public static string lblL2Buy10_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy10_Name_12178 { get { return StringTable.Get(12178); } }
        public static string lblL2Buy10_Text_20831 { get { return StringTable.Get(20831); } }
        public static string lblL2Buy1_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy1_Name_12468 { get { return StringTable.Get(12468); } }
        public static string lblL2Buy1_Text_19231 { get { return StringTable.Get(19231); } }
        public static string lblL2Buy2_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy2_Name_12436 { get { return StringTable.Get(12436); } }
        public static string lblL2Buy2_Text_19481 { get { return StringTable.Get(19481); } }
        public static string lblL2Buy3_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy3_Name_12404 { get { return StringTable.Get(12404); } }
        public static string lblL2Buy3_Text_19751 { get { return StringTable.Get(19751); } }
        public static string lblL2Buy4_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy4_Name_12372 { get { return StringTable.Get(12372); } }
        public static string lblL2Buy4_Text_19911 { get { return StringTable.Get(19911); } }
        public static string lblL2Buy5_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy5_Name_12340 { get { return StringTable.Get(12340); } }
        public static string lblL2Buy5_Text_20031 { get { return StringTable.Get(20031); } }
        public static string lblL2Buy6_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy6_Name_12308 { get { return StringTable.Get(12308); } }
        public static string lblL2Buy6_Text_20191 { get { return StringTable.Get(20191); } }
        public static string lblL2Buy7_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy7_Name_12276 { get { return StringTable.Get(12276); } }
        public static string lblL2Buy7_Text_20351 { get { return StringTable.Get(20351); } }
        public static string lblL2Buy8_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy8_Name_12244 { get { return StringTable.Get(12244); } }
        public static string lblL2Buy8_Text_20511 { get { return StringTable.Get(20511); } }
        public static string lblL2Buy9_Font_983 { get { return StringTable.Get(983); } }
        public static string lblL2Buy9_Name_12212 { get { return StringTable.Get(12212); } }
        public static string lblL2Buy9_Text_20671 { get { return StringTable.Get(20671); } }
        public static string lblL2BuyNum10_Name_11862 { get { return StringTable.Get(11862); } }
        public static string lblL2BuyNum10_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum4_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum5_Name_11712 { get { return StringTable.Get(11712); } }
        public static string lblL2BuyNum5_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum6_Name_11742 { get { return StringTable.Get(11742); } }
        public static string lblL2BuyNum6_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum7_Name_11772 { get { return StringTable.Get(11772); } }
        public static string lblL2BuyNum7_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum8_Name_11802 { get { return StringTable.Get(11802); } }
        public static string lblL2BuyNum8_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyNum9_Name_11832 { get { return StringTable.Get(11832); } }
        public static string lblL2BuyNum9_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2BuyPrice10_Name_12150 { get { return StringTable.Get(12150); } }
        public static string lblL2BuyPrice10_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice1_Name_11880 { get { return StringTable.Get(11880); } }
        public static string lblL2BuyPrice1_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice2_Name_11910 { get { return StringTable.Get(11910); } }
        public static string lblL2BuyPrice2_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice3_Name_11940 { get { return StringTable.Get(11940); } }
        public static string lblL2BuyPrice3_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice4_Name_11970 { get { return StringTable.Get(11970); } }
        public static string lblL2BuyPrice4_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice5_Name_12000 { get { return StringTable.Get(12000); } }
        public static string lblL2BuyPrice5_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice6_Name_12030 { get { return StringTable.Get(12030); } }
        public static string lblL2BuyPrice6_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice7_Name_12060 { get { return StringTable.Get(12060); } }
        public static string lblL2BuyPrice7_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice8_Name_12090 { get { return StringTable.Get(12090); } }
        public static string lblL2BuyPrice8_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2BuyPrice9_Name_12120 { get { return StringTable.Get(12120); } }
        public static string lblL2BuyPrice9_Text_21609 { get { return StringTable.Get(21609); } }
        public static string lblL2SellNum1_Name_12764 { get { return StringTable.Get(12764); } }
        public static string lblL2SellNum1_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum2_Name_12802 { get { return StringTable.Get(12802); } }
        public static string lblL2SellNum2_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum3_Name_12842 { get { return StringTable.Get(12842); } }
        public static string lblL2SellNum3_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum4_Name_12876 { get { return StringTable.Get(12876); } }
        public static string lblL2SellNum4_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum5_Name_12910 { get { return StringTable.Get(12910); } }
        public static string lblL2SellNum5_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum6_Name_12944 { get { return StringTable.Get(12944); } }
        public static string lblL2SellNum6_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum7_Name_12976 { get { return StringTable.Get(12976); } }
        public static string lblL2SellNum7_Text_401 { get { return StringTable.Get(401); } }
        public static string lblL2SellNum8_Name_13008 { get { return StringTable.Get(13008); } }
        public static string lblL2SellNum8_Text_401 { get { return StringTable.Get(401); } }
        public static string oSplitter1_Name_20439 { get { return StringTable.Get(20439); } }
        public static string tlpnlL2Sell_Name_12700 { get { return StringTable.Get(12700); } }
    }
}

// Stand-in for the bond-information text table ValueBill14020Resources of the client framework (namespace
// BRITEREX; the real client library is not available): each member is a short plain label written from its
// name and its use in the bond panel, not an original text.
namespace BRITEREX
{
    /// <summary>债券信息面板文字</summary>
    public static class ValueBill14020Resources
    {
        public const string AI = "应计利息：";
        public const string ApprisialWay = "付息方式：";
        public const string Assessment = "中证估值：";
        public const string BonusPointsValue = "基点价值：";
        public const string Cash_Pay = "付息";
        public const string Convexity = "凸性：";
        public const string Day = "天";
        public const string Deadline = "剩余期限：";
        public const string Empty = "";
        public const string FacePrice = "面值：";
        public const string Format_0_0000 = "0.0000";
        public const string InnerAppraise = "内部评级：";
        public const string InterestFreq = "付息频率：";
        public const string Issuer = "发行人：";
        public const string Maxwell = "麦氏久期：";
        public const string ModifyDuration = "修正久期：";
        public const string NetPrice = "净价";
        public const string NetValuePl = "净价偏离度：";
        public const string OuterAppraise = "外部评级：";
        public const string Percent = "%";
        public const string RateType = "利率类型：";
        public const string WaitingPeriod = "待偿期：";
        public const string YearRate = "票面利率：";
        public const string YieldValuation = "估值收益率：";
    }
}

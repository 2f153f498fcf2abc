/*
 * Exposes string flag constants and a validity-day count alongside static accessors for system
 * parameters. Three accessors read the parameter value by numeric id from the client cache
 * reader's SysParamValue table on every access. The fourth passes through to PubSysParamHelper.
 */
namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.Cache;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;

    public class SysParam
    {
        public const string Param_Is = "1";
        public const string Param_No = "0";
        public const int Param_ValidDay = 30;

        public static string Company_Param_310000
        {
            get
            {
                // Each read repeats the cache lookup, so a changed parameter value is seen on the
                // next access.
                return GContext.Get<IClientCacheReader>().SysParamValue.GetPK(310000, false).ParamValue;
            }
        }

        public static string Company_Param_310005
        {
            get
            {
                return GContext.Get<IClientCacheReader>().SysParamValue.GetPK(310005, false).ParamValue;
            }
        }

        public static string Company_Param_310006
        {
            get
            {
                return GContext.Get<IClientCacheReader>().SysParamValue.GetPK(310006, false).ParamValue;
            }
        }

        public static bool InsPriorityEnabled
        {
            get
            {
                return PubSysParamHelper.InsPriorityEnabled;
            }
        }
    }
}

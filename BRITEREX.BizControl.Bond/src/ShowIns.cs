/*
 * Three display choices; members take implicit values 0, 1 and 2.
 */
namespace BRITEREX.BizControl.Bond
{
    public enum ShowIns
    {
        ShowInsData,
        HideInsData,
        All
    }
}

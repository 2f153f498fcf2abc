/*
 * Two display choices with explicit values 1 and 2; zero is unnamed.
 */
namespace BRITEREX.BizControl.Bond
{
    public enum InsShowMode
    {
        仅显示指令交易 = 1,
        仅显示自由交易 = 2,
    }
}

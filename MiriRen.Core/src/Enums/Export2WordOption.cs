/*
 * Four export choices, valued 0 to 3 in declared order.
 */
namespace MiriRen.Core.Enums
{
    public enum Export2WordOption
    {
        TitleWithPagenum,
        Pagenum,
        NewLine,
        Custom
    }
}

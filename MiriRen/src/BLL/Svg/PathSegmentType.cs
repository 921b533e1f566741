/*
 * Command type of each path segment; upper and lower case letters share one value.
 */
namespace MiriRen.BLL.Svg
{
    public enum PathSegmentType
    {
        M = 0,
        L = 1,
        H = 2,
        V = 3,
        C = 4,
        S = 5,
        Q = 6,
        T = 7,
        A = 8,
        Z = 9
    }
}

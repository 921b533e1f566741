/*
 * Merge commands with explicit values 1 to 5, declared out of numeric order.
 */
namespace MiriRen.Core.Enums
{
    public enum YHMergeCmd
    {
        msoMergeCombine = 2,
        msoMergeFragment = 5,
        msoMergeIntersect = 3,
        msoMergeSubstract = 4,
        msoMergeUnion = 1
    }
}

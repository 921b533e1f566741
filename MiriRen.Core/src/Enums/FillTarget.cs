/*
 * Shape, Line and Font fill targets, valued 0, 1 and 2 by default.
 */
namespace MiriRen.Core.Enums
{
    public enum FillTarget
    {
        Shape,Line,Font
    }
}

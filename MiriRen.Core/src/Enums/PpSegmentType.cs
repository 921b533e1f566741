/*
 * Segment kinds with explicit values 0 to 5, so reordering members keeps their numbers.
 */
namespace MiriRen.Core.Enums
{
    public enum PpSegmentType
    {
        MoveTo = 0,
        Line = 1,
        Control = 2,
        CurveCorner = 3,
        End = 4,
        Close = 5
    }
}

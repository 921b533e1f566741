/*
 * Splits a cubic Bézier curve, given as eight flat coordinates, at a parameter value.
 * BezierCurve.Insert does the split, and the two halves are flattened into a ten-number array.
 */
using WelteRo;

namespace MiriRen.BLL
{
    /// <summary>
    /// 三次贝塞尔曲线的内插
    /// </summary>
    public static class Bezier
    {
        /// <summary>
        /// 在参数 time（0~1）处把曲线分成两段（de Casteljau 算法）
        /// </summary>
        /// <param name="origpoints">原曲线：起点、控制点1、控制点2、终点的 x,y（8 个数）</param>
        /// <param name="time">分割处的参数</param>
        /// <param name="points">前段的控制点1、控制点2、分割点，后段的控制点1、控制点2 的 x,y（10 个数）</param>
        public static void BezierInsertPoint(float[] origpoints, float time, out float[] points)
        {
            BezierCurve curve = new BezierCurve(origpoints[0], origpoints[1], origpoints[2], origpoints[3],
                origpoints[4], origpoints[5], origpoints[6], origpoints[7]);
            BezierCurve part1, part2;
            // Only part1's two control points and end (the split point) and part2's two control
            // points are returned; the outer start and end are the ones the caller already has in
            // origpoints.
            curve.Insert(time, out part1, out part2);
            points = new float[]
            {
                part1.ControlPoint1.X, part1.ControlPoint1.Y, part1.ControlPoint2.X, part1.ControlPoint2.Y,
                part1.EndPoint.X, part1.EndPoint.Y, part2.ControlPoint1.X, part2.ControlPoint1.Y,
                part2.ControlPoint2.X, part2.ControlPoint2.Y
            };
        }
    }
}

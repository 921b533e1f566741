using NetOffice.PowerPointApi;
using WelteRo;

namespace MiriRen
{
    /// <summary>
    /// 形状中从第 StartIndex 个节点开始的三次贝塞尔曲线段（起点、两个控制点、终点共四个节点）
    /// </summary>
    public class PpBezierCurve : BezierCurve, IPpShapeLine
    {
        /// <summary>
        /// 所属的形状
        /// </summary>
        public Shape PpShape { get; set; }
        /// <summary>
        /// 起点的节点索引
        /// </summary>
        public int StartIndex { get; set; }
        /// <summary>
        /// 终点的节点索引
        /// </summary>
        public int EndIndex { get; set; }

        public PpBezierCurve()
        {
        }

        /// <summary>
        /// 由形状的第 index 至 index + 3 个节点构成的曲线
        /// </summary>
        public PpBezierCurve(Shape shape, int index)
        {
            PpShape = shape;
            StartIndex = index;
            EndIndex = index + 3;
            StartPoint = shape.Nodes[index].PointF();
            ControlPoint1 = shape.Nodes[index + 1].PointF();
            ControlPoint2 = shape.Nodes[index + 2].PointF();
            EndPoint = shape.Nodes[index + 3].PointF();
        }

        /// <summary>
        /// 求从起点量起弧长为 length 的点的参数 t（0~1）
        /// </summary>
        /// <param name="length">从起点量起的弧长</param>
        /// <param name="realLength">参数 t 处实际量得的弧长</param>
        /// <returns>参数 t；length 不小于曲线全长时为 1</returns>
        public double GetTimeByLength(double length, out double realLength)
        {
            double total = Length;
            if (length >= total)
            {
                realLength = total;
                return 1d;
            }
            // The arc length grows with t, so t is found by halving the interval.
            double low = 0d, high = 1d, t = 0d;
            realLength = 0d;
            for (int i = 0; i < 40; i++)
            {
                t = (low + high) / 2;
                BezierCurve part1, part2;
                Insert(t, out part1, out part2);
                realLength = part1.Length;
                if (realLength < length) low = t;
                else high = t;
            }
            return t;
        }

        /// <summary>
        /// 取出形状第 index 至 index + 3 个节点的坐标：起点、控制点1、控制点2、终点
        /// </summary>
        public static void Points(Shape shape, int index, ref float x1, ref float y1, ref float x2, ref float y2,
            ref float x3, ref float y3, ref float x4, ref float y4)
        {
            shape.Nodes[index].PointF(ref x1, ref y1);
            shape.Nodes[index + 1].PointF(ref x2, ref y2);
            shape.Nodes[index + 2].PointF(ref x3, ref y3);
            shape.Nodes[index + 3].PointF(ref x4, ref y4);
        }
    }
}

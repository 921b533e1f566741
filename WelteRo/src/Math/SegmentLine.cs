/*
 * A straight segment between two end points; its length is the plain Euclidean distance, so it
 * fits into the same YHLine-based routines as cubic curves.
 */
using System.Drawing;

namespace WelteRo
{
    /// <summary>
    /// 线段
    /// </summary>
    public class SegmentLine : YHLine
    {
        public SegmentLine()
        {
        }

        public SegmentLine(PointF startPoint, PointF endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public SegmentLine(float x1, float y1, float x2, float y2)
            : this(new PointF(x1, y1), new PointF(x2, y2))
        {
        }

        /// <summary>
        /// 线段长度，即两端点的距离
        /// </summary>
        public override double Length
        {
            get { return YHMath.Distance(StartPoint, EndPoint); }
        }
    }
}

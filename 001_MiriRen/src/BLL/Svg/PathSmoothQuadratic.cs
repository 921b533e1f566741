using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 T  
    /// </summary>  
    public class PathSmoothQuadratic : PathSegment
    {
        //T x,y  
        /// <summary>
        /// Parsing is left to the base constructor; only the segment type is set here.
        /// </summary>
        public PathSmoothQuadratic(PathSegment prev, string expression)
            : base(prev, expression)
        {
            SegmentType = PathSegmentType.T;
        }
        /// <summary>
        /// 起点，然后每组参数依次为控制点、终点；控制点是上一个控制点关于当前点的对称点，
        /// 上一段不是 Q 或 T 时控制点就是当前点
        /// </summary>
        public override List<PointF> GetPoints()
        {
            List<PointF> points = new List<PointF>();
            PointF current = PrevPoint;
            points.Add(current);
            PointF control = current;
            if (Prev != null && (Prev.SegmentType == PathSegmentType.Q || Prev.SegmentType == PathSegmentType.T))
            {
                control = Prev.Points[Prev.Points.Count - 2];
            }
            List<float> n = Numbers();
            for (int i = 0; i + 1 < n.Count; i += 2)
            {
                control = new PointF(2 * current.X - control.X, 2 * current.Y - control.Y);
                points.Add(control);
                current = IsRelative ? new PointF(n[i] + current.X, n[i + 1] + current.Y) : new PointF(n[i], n[i + 1]);
                points.Add(current);
            }
            return points;
        }
    }
}

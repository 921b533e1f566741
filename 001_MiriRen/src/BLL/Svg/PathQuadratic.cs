using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 Q  
    /// </summary>  
    public class PathQuadratic : PathSegment
    {
        //Q x1,y1 x,y  
        /// <summary>
        /// Parsing is left to the base constructor; only the segment type is set here.
        /// </summary>
        public PathQuadratic(PathSegment prev, string expression)
            : base(prev, expression)
        {
            SegmentType = PathSegmentType.Q;
        }
        /// <summary>
        /// 起点，然后每组参数依次为控制点、终点
        /// </summary>
        public override List<PointF> GetPoints()
        {
            List<PointF> points = new List<PointF>();
            PointF current = PrevPoint;
            points.Add(current);
            List<float> n = Numbers();
            for (int i = 0; i + 3 < n.Count; i += 4)
            {
                float dx = IsRelative ? current.X : 0, dy = IsRelative ? current.Y : 0;
                points.Add(new PointF(n[i] + dx, n[i + 1] + dy));
                current = new PointF(n[i + 2] + dx, n[i + 3] + dy);
                points.Add(current);
            }
            return points;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 C  
    /// </summary>  
    public class PathCurve : PathSegment
    {
        //C x1,y1 x2,y2 x,y  
        public PathCurve(PathSegment prev, string expression) :
            base(prev, expression)
        {
            // The C command is stored as its own type so that a following S segment can find a
            // cubic in Prev.
            SegmentType = PathSegmentType.C;
        }
        /// <summary>
        /// 起点，然后每组参数依次为控制点1、控制点2、终点
        /// </summary>
        public override List<PointF> GetPoints()
        {
            List<PointF> points = new List<PointF>();
            PointF current = PrevPoint;
            points.Add(current);
            List<float> n = Numbers();
            for (int i = 0; i + 5 < n.Count; i += 6)
            {
                float dx = IsRelative ? current.X : 0, dy = IsRelative ? current.Y : 0;
                points.Add(new PointF(n[i] + dx, n[i + 1] + dy));
                points.Add(new PointF(n[i + 2] + dx, n[i + 3] + dy));
                current = new PointF(n[i + 4] + dx, n[i + 5] + dy);
                points.Add(current);
            }
            return points;
        }
    }
}

/*
 * Represents a cubic Bézier C or c command from a path, keeping its command text and preceding
 * segment and tagging itself with the C type.
 */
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
            SegmentType = PathSegmentType.C;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

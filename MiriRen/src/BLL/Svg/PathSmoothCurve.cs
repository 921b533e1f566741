/*
 * Represents a smooth cubic S or s command, which in SVG takes its first control point from the
 * preceding segment, kept here with its text and S type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 S  
    /// </summary>  
    public class PathSmoothCurve : PathSegment
    {
        //S x2,y2 x,y  
        public PathSmoothCurve(PathSegment prev, string expression) :
            base(prev, expression)
        {
            SegmentType = PathSegmentType.S;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Represents a vertical line V or v command from a path, keeping its text and preceding segment
 * and tagging itself with the V type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 V  
    /// </summary>  
    public class PathVertical : PathSegment
    {
        public PathVertical(PathSegment prev, string expression) : base(prev, expression)
        {
            SegmentType = PathSegmentType.V;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

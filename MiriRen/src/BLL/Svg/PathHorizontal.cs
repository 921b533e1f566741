/*
 * Represents a horizontal line H or h command from a path, keeping its command text and preceding
 * segment and tagging itself with the H type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 H  
    /// </summary>  
    public class PathHorizontal : PathSegment
    {
        //H x  
        public PathHorizontal(PathSegment prev, string expression) : base(prev, expression)
        {
            SegmentType = PathSegmentType.H;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

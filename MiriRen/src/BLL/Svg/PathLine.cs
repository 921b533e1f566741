/*
 * Represents a straight line L or l command from a path, keeping its text and preceding segment
 * and tagging itself with the L type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 L  
    /// </summary>  
    public class PathLine : PathSegment
    {
        public PathLine(PathSegment prev, string expression) : base(prev, expression)
        {
            SegmentType = PathSegmentType.L;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

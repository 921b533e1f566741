/*
 * Represents a move-to M or m command from a path, keeping its text and preceding segment and
 * tagging itself with the M type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 M  
    /// </summary>  
    public class PathMove : PathSegment
    {
        public PathMove(PathSegment prev, string expression) :
            base(prev, expression)
        {
            SegmentType = PathSegmentType.M;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

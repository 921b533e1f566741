/*
 * Stands for the Z (close-path) command of an SVG path as a path segment, with its segment type
 * set to Z in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path 的 Z  
    /// </summary>  
    public class PathClose : PathSegment
    {
        //Z  
        public PathClose(PathSegment prev, string expression) : base(prev, expression)
        {
            SegmentType = PathSegmentType.Z;
        }
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

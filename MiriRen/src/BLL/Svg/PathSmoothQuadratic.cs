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
        public override List<PointF> GetPoints()
        {
            throw new NotImplementedException();
        }
    }
}

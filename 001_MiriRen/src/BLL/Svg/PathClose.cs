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
        /// <summary>
        /// 当前点与子路径的起点（最近的 M 的终点）
        /// </summary>
        public override List<PointF> GetPoints()
        {
            PathSegment move = Prev;
            while (move != null && move.SegmentType != PathSegmentType.M)
            {
                move = move.Prev;
            }
            return new List<PointF> { PrevPoint, move == null ? PointF.Empty : move.EndPoint };
        }
    }
}

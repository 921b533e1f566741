namespace MiriRen.BLL.Svg
{
    public class PathSmoothQuadratic : PathSegment
    {
        /// <summary>
        /// Parsing is left to the base constructor; only the segment type is set here.
        /// </summary>
        public PathSmoothQuadratic(PathSegment prev, string expression)
            : base(prev, expression)
        {
            SegmentType = PathSegmentType.T;
        }
    }
}

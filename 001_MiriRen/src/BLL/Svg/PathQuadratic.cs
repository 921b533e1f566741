namespace MiriRen.BLL.Svg
{
    public class PathQuadratic : PathSegment
    {
        /// <summary>
        /// Parsing is left to the base constructor; only the segment type is set here.
        /// </summary>
        public PathQuadratic(PathSegment prev, string expression)
            : base(prev, expression)
        {
            SegmentType = PathSegmentType.Q;
        }
    }
}

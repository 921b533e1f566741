/*
 * Stores a triangle's vertices and computes its circumcircle's centre and squared radius once, at
 * construction, so each later in-circle test is one squared-distance comparison with no square
 * root.
 */
namespace WelteRo.LowPoly
{
    /// <summary>
    /// 三角形，附带它的外接圆
    /// </summary>
    public class Triangle
    {
        private readonly double centerX;
        private readonly double centerY;
        private readonly double radiusSquared;

        /// <summary>
        /// Circumcentre by the determinant formula, where d is four times the signed area, so
        /// collinear vertices make it zero. Example (0,0), (2,0), (0,2): d = 8, centre (1,1),
        /// radiusSquared 2.
        /// </summary>
        internal Triangle(Point vertex1, Point vertex2, Point vertex3)
        {
            Vertex1 = vertex1;
            Vertex2 = vertex2;
            Vertex3 = vertex3;
            double ax = vertex1.X, ay = vertex1.Y, bx = vertex2.X, by = vertex2.Y, cx = vertex3.X, cy = vertex3.Y;
            double d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
            double a2 = ax * ax + ay * ay, b2 = bx * bx + by * by, c2 = cx * cx + cy * cy;
            centerX = (a2 * (by - cy) + b2 * (cy - ay) + c2 * (ay - by)) / d;
            centerY = (a2 * (cx - bx) + b2 * (ax - cx) + c2 * (bx - ax)) / d;
            radiusSquared = (ax - centerX) * (ax - centerX) + (ay - centerY) * (ay - centerY);
        }

        public Point Vertex1 { get; }
        public Point Vertex2 { get; }
        public Point Vertex3 { get; }

        /// <summary>
        /// Whether p lies strictly inside the circumcircle.
        /// </summary>
        internal bool CircumcircleContains(Point p)
        {
            // A point exactly on the circle gives equality and so counts as outside.
            double dx = p.X - centerX, dy = p.Y - centerY;
            return dx * dx + dy * dy < radiusSquared;
        }

        internal bool HasVertex(Point p)
        {
            // Compares references, not coordinates, so a different Point at the same position does
            // not match.
            return ReferenceEquals(Vertex1, p) || ReferenceEquals(Vertex2, p) || ReferenceEquals(Vertex3, p);
        }
    }
}

/*
 * Keeps only end minus start, as doubles; the points themselves are not stored, so the vector
 * carries direction and size but no position.
 */
using System.Drawing;

namespace WelteRo
{
    /// <summary>
    /// 平面向量，由起点指向终点
    /// </summary>
    public class Vector
    {
        public Vector(PointF startPoint, PointF endPoint)
        {
            X = endPoint.X - startPoint.X;
            Y = endPoint.Y - startPoint.Y;
        }

        public double X { get; }
        public double Y { get; }
    }
}

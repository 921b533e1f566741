using System;
using System.Collections.Generic;

namespace WelteRo.LowPoly
{
    /// <summary>
    /// 平面点集的Delaunay三角剖分（Bowyer-Watson算法）
    /// </summary>
    public class DelaunayTriangulation2d
    {
        /// <summary>
        /// 剖分点集，返回的三角形的外接圆内不含其他点
        /// </summary>
        public List<Triangle> Triangulate(List<Point> points)
        {
            double minX = double.MaxValue, minY = double.MaxValue, maxX = double.MinValue, maxY = double.MinValue;
            foreach (Point p in points)
            {
                minX = Math.Min(minX, p.X);
                minY = Math.Min(minY, p.Y);
                maxX = Math.Max(maxX, p.X);
                maxY = Math.Max(maxY, p.Y);
            }
            double size = Math.Max(Math.Max(maxX - minX, maxY - minY), 1);
            double midX = (minX + maxX) / 2, midY = (minY + maxY) / 2;
            // A triangle far larger than the points holds them all; it and everything touching its
            // corners is removed at the end.
            Point s1 = new Point(midX - 50 * size, midY - 20 * size, 0);
            Point s2 = new Point(midX, midY + 50 * size, 0);
            Point s3 = new Point(midX + 50 * size, midY - 20 * size, 0);
            List<Triangle> triangles = new List<Triangle> { new Triangle(s1, s2, s3) };

            foreach (Point p in points)
            {
                // Every triangle whose circumcircle holds the new point is removed; the hole's
                // outline is made of the edges that only one removed triangle has, and each of
                // them is joined to the new point.
                List<Triangle> bad = triangles.FindAll(t => t.CircumcircleContains(p));
                List<Point[]> edges = new List<Point[]>();
                foreach (Triangle t in bad)
                {
                    foreach (Point[] e in new[] { new[] { t.Vertex1, t.Vertex2 }, new[] { t.Vertex2, t.Vertex3 }, new[] { t.Vertex3, t.Vertex1 } })
                    {
                        int index = edges.FindIndex(o => (o[0] == e[0] && o[1] == e[1]) || (o[0] == e[1] && o[1] == e[0]));
                        if (index >= 0)
                        {
                            edges.RemoveAt(index);
                        }
                        else
                        {
                            edges.Add(e);
                        }
                    }
                }
                triangles.RemoveAll(t => bad.Contains(t));
                foreach (Point[] e in edges)
                {
                    triangles.Add(new Triangle(e[0], e[1], p));
                }
            }
            triangles.RemoveAll(t => t.HasVertex(s1) || t.HasVertex(s2) || t.HasVertex(s3));
            return triangles;
        }
    }
}

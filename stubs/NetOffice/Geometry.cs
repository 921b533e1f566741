// Stand-in for PowerPoint's shape geometry (NetOffice/PowerPoint): the outlines of autoshapes laid out as
// PowerPoint's nodes, the node edits of ShapeNodes, and the flattening of an outline into polylines in slide
// points (used by the export and merge stand-ins).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using NetOffice.OfficeApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// One node of a path, in slide points, in PowerPoint's node layout: a line segment is its end node, a curve
    /// segment is three nodes (two control points and the end point). The segment type is kept on the nodes of
    /// the segment they belong to (the first node of a figure is a line node); a closed figure repeats its start
    /// point as its last node.
    /// </summary>
    internal class PathNode
    {
        internal PathNode(double x, double y, MsoSegmentType segment, MsoEditingType editing, bool isControl, bool startsFigure)
        {
            X = x;
            Y = y;
            Segment = segment;
            Editing = editing;
            IsControl = isControl;
            StartsFigure = startsFigure;
        }

        internal double X;
        internal double Y;
        internal MsoSegmentType Segment;
        internal MsoEditingType Editing;
        internal bool IsControl;
        internal bool StartsFigure;

        internal PathNode Clone()
        {
            return (PathNode)MemberwiseClone();
        }
    }

    internal static class Geometry
    {
        // Control-point distance of a quarter ellipse drawn as one cubic Bezier segment.
        private const double Kappa = 0.5522847498307936;
        private const int CurveSteps = 16;

        #region Autoshape outlines

        /// <summary>
        /// Default adjustment values of the autoshape types whose outline uses one.
        /// </summary>
        internal static float[] DefaultAdjustments(MsoAutoShapeType type)
        {
            switch (type)
            {
                case MsoAutoShapeType.msoShapeRoundedRectangle: return new float[] { 0.16667f };
                case MsoAutoShapeType.msoShapeIsoscelesTriangle: return new float[] { 0.5f };
                case MsoAutoShapeType.msoShapeParallelogram:
                case MsoAutoShapeType.msoShapeTrapezoid:
                case MsoAutoShapeType.msoShapeHexagon: return new float[] { 0.25f };
                case MsoAutoShapeType.msoShapeOctagon: return new float[] { 0.29289f };
                default: return new float[0];
            }
        }

        /// <summary>
        /// The outline of an autoshape type in the box, as PowerPoint lays out its nodes: a rectangle is its four
        /// corners from the top left clockwise plus the closing node, an oval is four curve segments from the left
        /// middle clockwise; other types are their polygon or a rectangle.
        /// </summary>
        internal static List<PathNode> AutoShapeOutline(MsoAutoShapeType type, double l, double t, double w, double h, float[] adj)
        {
            PathBuilder b = new PathBuilder();
            double r = l + w;
            double bt = t + h;
            double cx = l + w / 2;
            double cy = t + h / 2;
            double ss = Math.Min(w, h);
            switch (type)
            {
                case MsoAutoShapeType.msoShapeOval:
                case MsoAutoShapeType.msoShapeFlowchartConnector:
                    {
                        double kx = Kappa * w / 2;
                        double ky = Kappa * h / 2;
                        b.MoveTo(l, cy);
                        b.CurveTo(l, cy - ky, cx - kx, t, cx, t);
                        b.CurveTo(cx + kx, t, r, cy - ky, r, cy);
                        b.CurveTo(r, cy + ky, cx + kx, bt, cx, bt);
                        b.CurveTo(cx - kx, bt, l, cy + ky, l, cy);
                        b.Close();
                        break;
                    }
                case MsoAutoShapeType.msoShapeRoundedRectangle:
                    {
                        double rad = Adjustment(adj, 0, 0.16667) * ss;
                        double k = Kappa * rad;
                        b.MoveTo(l, t + rad);
                        b.CurveTo(l, t + rad - k, l + rad - k, t, l + rad, t);
                        b.LineTo(r - rad, t);
                        b.CurveTo(r - rad + k, t, r, t + rad - k, r, t + rad);
                        b.LineTo(r, bt - rad);
                        b.CurveTo(r, bt - rad + k, r - rad + k, bt, r - rad, bt);
                        b.LineTo(l + rad, bt);
                        b.CurveTo(l + rad - k, bt, l, bt - rad + k, l, bt - rad);
                        b.Close();
                        break;
                    }
                case MsoAutoShapeType.msoShapeArc:
                    {
                        // The default arc is the quarter of the ellipse from the top to the right, an open path.
                        b.MoveTo(cx, t);
                        b.CurveTo(cx + Kappa * w / 2, t, r, cy - Kappa * h / 2, r, cy);
                        break;
                    }
                case MsoAutoShapeType.msoShapeIsoscelesTriangle:
                    b.Polygon(l + Adjustment(adj, 0, 0.5) * w, t, r, bt, l, bt);
                    break;
                case MsoAutoShapeType.msoShapeRightTriangle:
                    b.Polygon(l, t, r, bt, l, bt);
                    break;
                case MsoAutoShapeType.msoShapeDiamond:
                case MsoAutoShapeType.msoShapeFlowchartDecision:
                    b.Polygon(cx, t, r, cy, cx, bt, l, cy);
                    break;
                case MsoAutoShapeType.msoShapeParallelogram:
                    {
                        double a = Adjustment(adj, 0, 0.25) * ss;
                        b.Polygon(l + a, t, r, t, r - a, bt, l, bt);
                        break;
                    }
                case MsoAutoShapeType.msoShapeTrapezoid:
                    {
                        double a = Adjustment(adj, 0, 0.25) * ss;
                        b.Polygon(l + a, t, r - a, t, r, bt, l, bt);
                        break;
                    }
                case MsoAutoShapeType.msoShapeHexagon:
                    {
                        double a = Adjustment(adj, 0, 0.25) * ss;
                        b.Polygon(l, cy, l + a, t, r - a, t, r, cy, r - a, bt, l + a, bt);
                        break;
                    }
                case MsoAutoShapeType.msoShapeOctagon:
                    {
                        double a = Adjustment(adj, 0, 0.29289) * ss;
                        b.Polygon(l + a, t, r - a, t, r, t + a, r, bt - a, r - a, bt, l + a, bt, l, bt - a, l, t + a);
                        break;
                    }
                case MsoAutoShapeType.msoShapeRegularPentagon: b.Polygon(Star(cx, cy, w, h, 5, 1)); break;
                case MsoAutoShapeType.msoShapeHeptagon: b.Polygon(Star(cx, cy, w, h, 7, 1)); break;
                case MsoAutoShapeType.msoShapeDecagon: b.Polygon(Star(cx, cy, w, h, 10, 1)); break;
                case MsoAutoShapeType.msoShapeDodecagon: b.Polygon(Star(cx, cy, w, h, 12, 1)); break;
                case MsoAutoShapeType.msoShape4pointStar: b.Polygon(Star(cx, cy, w, h, 4, 0.25)); break;
                case MsoAutoShapeType.msoShape5pointStar: b.Polygon(Star(cx, cy, w, h, 5, 0.382)); break;
                case MsoAutoShapeType.msoShape6pointStar: b.Polygon(Star(cx, cy, w, h, 6, 0.5)); break;
                case MsoAutoShapeType.msoShape7pointStar: b.Polygon(Star(cx, cy, w, h, 7, 0.5)); break;
                case MsoAutoShapeType.msoShape8pointStar: b.Polygon(Star(cx, cy, w, h, 8, 0.75)); break;
                case MsoAutoShapeType.msoShape10pointStar: b.Polygon(Star(cx, cy, w, h, 10, 0.75)); break;
                case MsoAutoShapeType.msoShape12pointStar: b.Polygon(Star(cx, cy, w, h, 12, 0.75)); break;
                case MsoAutoShapeType.msoShape16pointStar: b.Polygon(Star(cx, cy, w, h, 16, 0.75)); break;
                case MsoAutoShapeType.msoShape24pointStar: b.Polygon(Star(cx, cy, w, h, 24, 0.75)); break;
                case MsoAutoShapeType.msoShape32pointStar: b.Polygon(Star(cx, cy, w, h, 32, 0.75)); break;
                default:
                    b.Polygon(l, t, r, t, r, bt, l, bt);
                    break;
            }
            return b.Nodes;
        }

        private static double Adjustment(float[] adj, int index, double defaultValue)
        {
            return adj != null && index < adj.Length ? adj[index] : defaultValue;
        }

        // The corners of a regular polygon (inner = 1) or a star inscribed in the box's ellipse, from the top.
        private static double[] Star(double cx, double cy, double w, double h, int points, double inner)
        {
            int count = inner >= 1 ? points : points * 2;
            double[] xy = new double[count * 2];
            for (int i = 0; i < count; i++)
            {
                double f = inner >= 1 || i % 2 == 0 ? 1 : inner;
                double a = -Math.PI / 2 + 2 * Math.PI * i / count;
                xy[i * 2] = cx + Math.Cos(a) * w / 2 * f;
                xy[i * 2 + 1] = cy + Math.Sin(a) * h / 2 * f;
            }
            return xy;
        }

        private class PathBuilder
        {
            internal List<PathNode> Nodes = new List<PathNode>();
            private double _startX;
            private double _startY;

            internal void MoveTo(double x, double y)
            {
                Nodes.Add(new PathNode(x, y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, true));
                _startX = x;
                _startY = y;
            }

            internal void LineTo(double x, double y)
            {
                Nodes.Add(new PathNode(x, y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, false));
            }

            internal void CurveTo(double x1, double y1, double x2, double y2, double x3, double y3)
            {
                Nodes.AddRange(CurveNodes(x1, y1, x2, y2, x3, y3, MsoEditingType.msoEditingCorner));
            }

            // A closed figure ends on its start point.
            internal void Close()
            {
                PathNode last = Nodes[Nodes.Count - 1];
                if (!Same(last.X, last.Y, _startX, _startY)) LineTo(_startX, _startY);
            }

            internal void Polygon(params double[] xy)
            {
                MoveTo(xy[0], xy[1]);
                for (int i = 2; i < xy.Length; i += 2) LineTo(xy[i], xy[i + 1]);
                Close();
            }
        }

        #endregion

        #region Node editing (ShapeNodes)

        internal static PathNode[] CurveNodes(double x1, double y1, double x2, double y2, double x3, double y3, MsoEditingType editing)
        {
            return new[]
            {
                new PathNode(x1, y1, MsoSegmentType.msoSegmentCurve, editing, true, false),
                new PathNode(x2, y2, MsoSegmentType.msoSegmentCurve, editing, true, false),
                new PathNode(x3, y3, MsoSegmentType.msoSegmentCurve, editing, false, false),
            };
        }

        /// <summary>
        /// The nodes of a new segment that starts at prev: a line is its end point (x1, y1); a curve is its two
        /// control points and end point when x2..y3 are given and its editing is not automatic, else it ends at
        /// (x1, y1) with control points a third of the way from each end, as PowerPoint's automatic curve.
        /// </summary>
        internal static PathNode[] SegmentNodes(PathNode prev, MsoSegmentType segmentType, MsoEditingType editingType,
            float x1, float y1, object x2, object y2, object x3, object y3)
        {
            if (segmentType == MsoSegmentType.msoSegmentCurve)
            {
                if (editingType != MsoEditingType.msoEditingAuto && Given(x2) && Given(y2) && Given(x3) && Given(y3))
                {
                    return CurveNodes(x1, y1, Convert.ToDouble(x2), Convert.ToDouble(y2), Convert.ToDouble(x3), Convert.ToDouble(y3), editingType);
                }
                return CurveNodes(prev.X + (x1 - prev.X) / 3, prev.Y + (y1 - prev.Y) / 3,
                    prev.X + (x1 - prev.X) * 2 / 3, prev.Y + (y1 - prev.Y) * 2 / 3, x1, y1, editingType);
            }
            return new[] { new PathNode(x1, y1, MsoSegmentType.msoSegmentLine, editingType, false, false) };
        }

        /// <summary>Whether an optional argument was passed.</summary>
        internal static bool Given(object value)
        {
            return value != null && !(value is System.Reflection.Missing);
        }

        /// <summary>
        /// Inserts a segment after the node at the 1-based index (after the end point when the index is a control
        /// point); the segment that followed now starts at the new node.
        /// </summary>
        internal static void Insert(List<PathNode> nodes, int index, MsoSegmentType segmentType, MsoEditingType editingType,
            float x1, float y1, object x2, object y2, object x3, object y3)
        {
            int i = CheckIndex(nodes, index);
            if (nodes[i].IsControl) i = CurveEnd(nodes, i);
            nodes.InsertRange(i + 1, SegmentNodes(nodes[i], segmentType, editingType, x1, y1, x2, y2, x3, y3));
        }

        /// <summary>
        /// Deletes the node at the 1-based index: a control point or an end point goes with the whole curve it
        /// belongs to (the callers that split a curve delete the old one through its first control point); a
        /// first node goes with the control points that follow it, and a closed figure closes on the new first node.
        /// </summary>
        internal static void Delete(List<PathNode> nodes, int index)
        {
            int i = CheckIndex(nodes, index);
            PathNode node = nodes[i];
            if (node.IsControl)
            {
                nodes.RemoveRange(CurveEnd(nodes, i) - 2, 3);
            }
            else if (node.StartsFigure)
            {
                int last = FigureEnd(nodes, i);
                bool closed = last > i && Same(nodes[last].X, nodes[last].Y, node.X, node.Y);
                int count = i + 1 < nodes.Count && nodes[i + 1].IsControl ? 3 : 1;
                nodes.RemoveRange(i, count);
                if (i < nodes.Count && !nodes[i].StartsFigure)
                {
                    nodes[i].StartsFigure = true;
                    nodes[i].Segment = MsoSegmentType.msoSegmentLine;
                    last -= count;
                    if (closed && last > i)
                    {
                        nodes[last].X = nodes[i].X;
                        nodes[last].Y = nodes[i].Y;
                    }
                }
            }
            else if (node.Segment == MsoSegmentType.msoSegmentCurve)
            {
                nodes.RemoveRange(i - 2, 3);
            }
            else
            {
                nodes.RemoveAt(i);
            }
        }

        /// <summary>
        /// Sets the type of the segment the node at the 1-based index belongs to (the segment after it for a first
        /// node). A line becomes a curve with control points a third of the way from each end; a curve becomes a
        /// line by losing its control points.
        /// </summary>
        internal static void SetSegmentType(List<PathNode> nodes, int index, MsoSegmentType segmentType)
        {
            int i = CheckIndex(nodes, index);
            int end = i;
            if (nodes[i].IsControl)
            {
                end = CurveEnd(nodes, i);
            }
            else if (nodes[i].StartsFigure)
            {
                end = i + 1;
                if (end >= nodes.Count || nodes[end].StartsFigure) return;
                if (nodes[end].IsControl) end = CurveEnd(nodes, end);
            }
            PathNode node = nodes[end];
            if (node.Segment == segmentType) return;
            if (segmentType == MsoSegmentType.msoSegmentLine)
            {
                nodes.RemoveRange(end - 2, 2);
                node.Segment = MsoSegmentType.msoSegmentLine;
            }
            else
            {
                PathNode prev = nodes[end - 1];
                PathNode[] curve = SegmentNodes(prev, MsoSegmentType.msoSegmentCurve, node.Editing, (float)node.X, (float)node.Y, null, null, null, null);
                node.Segment = MsoSegmentType.msoSegmentCurve;
                nodes.InsertRange(end, new[] { curve[0], curve[1] });
            }
        }

        /// <summary>
        /// The 0-based position of a 1-based index into a collection (nodes or shapes); PowerPoint's error outside it.
        /// </summary>
        internal static int CheckIndex<T>(List<T> items, int index)
        {
            if (index < 1 || index > items.Count) throw new COMException("The index into the specified collection is out of bounds.");
            return index - 1;
        }

        // The end point of the curve segment a control point belongs to.
        private static int CurveEnd(List<PathNode> nodes, int i)
        {
            return i + 1 < nodes.Count && nodes[i + 1].IsControl ? i + 2 : i + 1;
        }

        // The last node of the figure that starts at i.
        private static int FigureEnd(List<PathNode> nodes, int i)
        {
            int last = i;
            while (last + 1 < nodes.Count && !nodes[last + 1].StartsFigure) last++;
            return last;
        }

        internal static bool Same(double x1, double y1, double x2, double y2)
        {
            return Math.Abs(x1 - x2) < 0.01 && Math.Abs(y1 - y2) < 0.01;
        }

        #endregion

        #region Bounds, transforms and flattening

        /// <summary>
        /// The box of the outline as PowerPoint frames a freeform: a curve counts through its end points and its
        /// extreme points, not through its control points.
        /// </summary>
        internal static RectangleF Bounds(List<PathNode> nodes)
        {
            if (nodes.Count == 0) return RectangleF.Empty;
            List<double[]> points = new List<double[]>();
            for (int i = 0; i < nodes.Count; i++)
            {
                PathNode n = nodes[i];
                if (!n.IsControl) points.Add(new[] { n.X, n.Y });
                else if (i > 0 && i + 2 < nodes.Count && nodes[i + 1].IsControl)
                {
                    PathNode p0 = nodes[i - 1], c2 = nodes[i + 1], p3 = nodes[i + 2];
                    foreach (double u in CurveExtremes(p0.X, n.X, c2.X, p3.X).Concat(CurveExtremes(p0.Y, n.Y, c2.Y, p3.Y)))
                    {
                        double v = 1 - u;
                        points.Add(new[] { v * v * v * p0.X + 3 * v * v * u * n.X + 3 * v * u * u * c2.X + u * u * u * p3.X,
                            v * v * v * p0.Y + 3 * v * v * u * n.Y + 3 * v * u * u * c2.Y + u * u * u * p3.Y });
                    }
                }
            }
            double minX = points.Min(p => p[0]), minY = points.Min(p => p[1]);
            double maxX = points.Max(p => p[0]), maxY = points.Max(p => p[1]);
            return new RectangleF((float)minX, (float)minY, (float)(maxX - minX), (float)(maxY - minY));
        }

        // The parameters in (0, 1) where one coordinate of a cubic Bezier curve turns (its derivative is 0).
        private static IEnumerable<double> CurveExtremes(double p0, double c1, double c2, double p3)
        {
            double a = -p0 + 3 * c1 - 3 * c2 + p3, b = 2 * (p0 - 2 * c1 + c2), c = c1 - p0;
            List<double> roots = new List<double>();
            if (Math.Abs(a) < 1e-12) { if (Math.Abs(b) > 1e-12) roots.Add(-c / b); }
            else
            {
                double d = b * b - 4 * a * c;
                if (d >= 0) { roots.Add((-b + Math.Sqrt(d)) / (2 * a)); roots.Add((-b - Math.Sqrt(d)) / (2 * a)); }
            }
            return roots.Where(t => t > 0 && t < 1);
        }

        /// <summary>
        /// The figures of a path as polylines; curves are flattened. A closed figure ends on its start point.
        /// </summary>
        internal static List<List<PointF>> Flatten(List<PathNode> nodes)
        {
            List<List<PointF>> figures = new List<List<PointF>>();
            List<PointF> figure = null;
            for (int i = 0; i < nodes.Count; i++)
            {
                PathNode n = nodes[i];
                if (figure == null || n.StartsFigure)
                {
                    figure = new List<PointF> { new PointF((float)n.X, (float)n.Y) };
                    figures.Add(figure);
                }
                else if (n.IsControl && i + 2 < nodes.Count)
                {
                    PointF p0 = figure[figure.Count - 1];
                    PathNode c1 = n, c2 = nodes[i + 1], p3 = nodes[i + 2];
                    for (int s = 1; s <= CurveSteps; s++)
                    {
                        double u = (double)s / CurveSteps;
                        double v = 1 - u;
                        double x = v * v * v * p0.X + 3 * v * v * u * c1.X + 3 * v * u * u * c2.X + u * u * u * p3.X;
                        double y = v * v * v * p0.Y + 3 * v * v * u * c1.Y + 3 * v * u * u * c2.Y + u * u * u * p3.Y;
                        figure.Add(new PointF((float)x, (float)y));
                    }
                    i += 2;
                }
                else
                {
                    figure.Add(new PointF((float)n.X, (float)n.Y));
                }
            }
            return figures;
        }

        /// <summary>
        /// Where a point of a shape's unrotated, unflipped frame is drawn: mirrored about the box center for the
        /// flips, then turned about it by the rotation (degrees clockwise).
        /// </summary>
        internal static PointF ToSlide(PointF p, RectangleF box, bool flipH, bool flipV, float rotation)
        {
            float cx = box.X + box.Width / 2;
            float cy = box.Y + box.Height / 2;
            double x = flipH ? 2 * cx - p.X : p.X;
            double y = flipV ? 2 * cy - p.Y : p.Y;
            return Rotate(new PointF((float)x, (float)y), cx, cy, rotation);
        }

        internal static PointF Rotate(PointF p, float cx, float cy, float rotation)
        {
            if (rotation == 0) return p;
            double a = rotation * Math.PI / 180;
            double dx = p.X - cx, dy = p.Y - cy;
            return new PointF((float)(cx + dx * Math.Cos(a) - dy * Math.Sin(a)), (float)(cy + dx * Math.Sin(a) + dy * Math.Cos(a)));
        }

        #endregion
    }
}

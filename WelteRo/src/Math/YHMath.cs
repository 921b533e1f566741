/*
 * Plane geometry on slide coordinates: distances and angles, point offsets and mirror images,
 * intersections of segments and cubic Bezier curves, and rounded corners given as cubic Bezier
 * arcs. The segment-to-curve intersection turns the curve into a cubic in t and solves it with
 * SolveCubic. Curve-to-curve intersection subdivides both curves with de Casteljau splitting until
 * they are flat, then intersects their chords through the segment routine. The corner routines
 * rest on the private Unit, PointAt, Tangent and Offset helpers and share Fillet for straight
 * sides. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WelteRo
{
    /// <summary>
    /// 平面几何计算。坐标为幻灯片坐标（Y轴向下），角度为度，0度指向X轴正方向，顺时针增加。
    /// </summary>
    public static class YHMath
    {
        #region 距离、角度
        /// <summary>
        /// 两点的距离
        /// </summary>
        public static double Distance(PointF p1, PointF p2)
        {
            return Distance(p1.X, p1.Y, p2.X, p2.Y);
        }

        /// <summary>
        /// 两点的距离
        /// </summary>
        public static double Distance(double x1, double y1, double x2, double y2)
        {
            double dx = x2 - x1;
            double dy = y2 - y1;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// 向量(x, y)的方向角，0~360度
        /// </summary>
        public static double Degree(double x, double y)
        {
            // Atan2 gives -180..180, so negative results are shifted into [0, 360). Example: (0,
            // -1) gives -90, returned as 270, which points up on the slide.
            double degree = Math.Atan2(y, x) * 180 / Math.PI;
            if (degree < 0) degree += 360;
            return degree;
        }

        /// <summary>
        /// 从(x1, y1)指向(x2, y2)的方向角，0~360度
        /// </summary>
        public static double Angle(double x1, double y1, double x2, double y2)
        {
            // Example: (0,0) to (0,5) gives 90, straight down on the slide.
            return Degree(x2 - x1, y2 - y1);
        }

        /// <summary>
        /// 二维叉积 x1*y2 - y1*x2
        /// </summary>
        public static double CrossProduct(double x1, double y1, double x2, double y2)
        {
            // Example: (1,0) and (0,1) give 1; with Y down the second vector is a clockwise turn
            // from the first.
            return x1 * y2 - y1 * x2;
        }

        /// <summary>
        /// 从p1→p2转到p3→p4的转向：9为顺时针（向右转），3为逆时针（向左转），0为同一直线方向
        /// </summary>
        public static int Direction(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            // On the slide (Y down) a positive cross product is a right turn, so the left side of
            // the path is the outer side of the turn.
            double cross = CrossProduct(p2.X - p1.X, p2.Y - p1.Y, p4.X - p3.X, p4.Y - p3.Y);
            // Example: p1→p2 heading (1,0) and p3→p4 heading (0,1) give cross 1, so 9. The test on
            // zero has no tolerance, so an almost straight path still counts as a turn.
            if (cross > 0) return 9;
            if (cross < 0) return 3;
            return 0;
        }
        #endregion

        #region 取点
        /// <summary>
        /// 从(x, y)沿angle方向走length距离所到的点
        /// </summary>
        public static PointF GetPoint(double x, double y, double angle, double length)
        {
            // Example: from (0,0) at 90 degrees for 10 the result is about (0,10), down on the
            // slide. The cosine of 90 degrees is not exactly zero, so X gets a tiny rounding
            // error.
            double radian = angle * Math.PI / 180;
            return new PointF((float)(x + length * Math.Cos(radian)), (float)(y + length * Math.Sin(radian)));
        }

        /// <summary>
        /// 从point向直线p1→p2的"left"（行进方向左侧）或"right"（右侧）垂直偏移length所到的点
        /// </summary>
        public static PointF GetPoint(PointF p1, PointF p2, PointF point, double length, string direction)
        {
            // Angle + 270 is the normal on the left of the travel direction, angle + 90 the one on
            // the right.
            double angle = Angle(p1.X, p1.Y, p2.X, p2.Y) + (direction == "left" ? 270 : 90);
            // Example: p1 (0,0) to p2 (10,0) has angle 0, so "left" uses 270 and moves the point
            // towards smaller Y, up on the slide. Any string other than "left" selects the right
            // side.
            return GetPoint(point.X, point.Y, angle, length);
        }

        /// <summary>
        /// 点point关于中心center的对称点
        /// </summary>
        public static PointF MirrorPoint(PointF point, PointF center)
        {
            // Example: point (1,2) about centre (3,3) gives (5,4).
            return new PointF(2 * center.X - point.X, 2 * center.Y - point.Y);
        }

        /// <summary>
        /// 点point关于直线p1p2的对称点
        /// </summary>
        public static PointF MirrorPoint(PointF point, PointF p1, PointF p2)
        {
            // The line through p1 and p2 is written as a*x + b*y = c with normal (a, b) = (dy,
            // -dx), and c is set so that p1 lies on it. p1 and p2 must differ, or the normal is
            // zero.
            double a = p2.Y - p1.Y;
            double b = p1.X - p2.X;
            return Reflect(point, a, b, a * p1.X + b * p1.Y);
        }

        /// <summary>
        /// 等腰梯形p1 p2 p3 p4中，已知底边p1p2和与p2相邻的p3，求与p1相邻的第四个点：
        /// p3关于p1p2中垂线的对称点
        /// </summary>
        public static PointF FouthPointInIsoTrapezium(PointF p1, PointF p2, PointF p3)
        {
            double a, b, c;
            // Reflecting p3 across the perpendicular bisector of p1p2 swaps which end it lies
            // beside. Example: p1 (0,0), p2 (4,0), p3 (3,2) gives the bisector x = 2 and the
            // result (1,2).
            MidPerpendicularLine(p1, p2, out a, out b, out c);
            return Reflect(p3, a, b, c);
        }

        /// <summary>
        /// 线段p1p2的中垂线 a*x + b*y = c
        /// </summary>
        public static void MidPerpendicularLine(PointF p1, PointF p2, out double a, out double b, out double c)
        {
            // Derived from |x - p1|² = |x - p2|², which simplifies to a line with normal p2 - p1.
            // The products are widened to double before multiplying to keep precision for large
            // coordinates. Example: p1 (0,0), p2 (4,0) gives a = 4, b = 0, c = 8, so x = 2.
            a = p2.X - p1.X;
            b = p2.Y - p1.Y;
            c = ((double)p2.X * p2.X + (double)p2.Y * p2.Y - (double)p1.X * p1.X - (double)p1.Y * p1.Y) / 2;
        }

        /// <summary>
        /// 解方程组 a1*x + b1*y = c1, a2*x + b2*y = c2
        /// </summary>
        public static PointF SolveLinearEquation(double a1, double b1, double c1, double a2, double b2, double c2)
        {
            // Cramer's rule. Parallel lines make det zero, so callers must pass lines that cross.
            // Example: x + y = 3 and x - y = 1 give det -2 and the point (2,1).
            double det = a1 * b2 - a2 * b1;
            return new PointF((float)((c1 * b2 - c2 * b1) / det), (float)((a1 * c2 - a2 * c1) / det));
        }

        /// <summary>
        /// 点point是否与points中的某一点重合（相距小于0.01）
        /// </summary>
        public static bool PointIsInList(PointF point, params PointF[] points)
        {
            // Each point is tested by Euclidean distance under 0.01, and the first match returns
            // at once; an empty array gives false.
            foreach (PointF p in points)
            {
                if (Distance(point, p) < 0.01) return true;
            }
            return false;
        }

        /// <summary>
        /// Reflection of point across the line a*x + b*y = c.
        /// </summary>
        private static PointF Reflect(PointF point, double a, double b, double c)
        {
            // d is the signed distance divided by the normal's length, and stepping back twice
            // along the normal lands on the mirror image. Example: line x = 2 (a 1, b 0, c 2) and
            // point (3,5) give d = 1 and the result (1,5).
            double d = (a * point.X + b * point.Y - c) / (a * a + b * b);
            return new PointF((float)(point.X - 2 * a * d), (float)(point.Y - 2 * b * d));
        }
        #endregion

        #region 交点
        /// <summary>
        /// 两线段是否相交（包括端点相接）
        /// </summary>
        public static bool IsLineIntersect2(SegmentLine line1, SegmentLine line2)
        {
            // Inclusive straddle test: a cross product of zero means an end lies on the other
            // line, so a product of zero still counts as touching.
            PointF a = line1.StartPoint, b = line1.EndPoint, c = line2.StartPoint, d = line2.EndPoint;
            // Each segment's ends must not lie strictly on the same side of the other one.
            double d1 = CrossProduct(b.X - a.X, b.Y - a.Y, c.X - a.X, c.Y - a.Y);
            // Example: ab from (0,0) to (4,0) and cd from (2,-1) to (2,1) give d1 = -4, d2 = 4, d3
            // = 4 and d4 = -4, so both products are negative and the result is true.
            double d2 = CrossProduct(b.X - a.X, b.Y - a.Y, d.X - a.X, d.Y - a.Y);
            double d3 = CrossProduct(d.X - c.X, d.Y - c.Y, a.X - c.X, a.Y - c.Y);
            double d4 = CrossProduct(d.X - c.X, d.Y - c.Y, b.X - c.X, b.Y - c.Y);
            if (d1 * d2 > 0 || d3 * d4 > 0) return false;
            // Both of cd's ends on ab's line means the segments are collinear, and the straddle
            // test alone cannot tell whether they overlap.
            if (d1 == 0 && d2 == 0)
            {
                // Collinear: the segments must overlap on both axes.
                return Math.Max(a.X, b.X) >= Math.Min(c.X, d.X) && Math.Max(c.X, d.X) >= Math.Min(a.X, b.X)
                    && Math.Max(a.Y, b.Y) >= Math.Min(c.Y, d.Y) && Math.Max(c.Y, d.Y) >= Math.Min(a.Y, b.Y);
            }
            return true;
        }

        /// <summary>
        /// 两条线是否平行（夹角的正弦小于0.0001）
        /// </summary>
        public static bool IsParallel(SegmentLine line1, SegmentLine line2)
        {
            // |cross| equals |v1|·|v2|·sin of the angle between them, so comparing with 1e-4 times
            // the product of the lengths tests the sine without dividing. A zero-length segment
            // gives 0 <= 0 and so counts as parallel to anything.
            double x1 = line1.EndPoint.X - line1.StartPoint.X, y1 = line1.EndPoint.Y - line1.StartPoint.Y;
            double x2 = line2.EndPoint.X - line2.StartPoint.X, y2 = line2.EndPoint.Y - line2.StartPoint.Y;
            return Math.Abs(CrossProduct(x1, y1, x2, y2)) <= 1e-4 * Math.Sqrt((x1 * x1 + y1 * y1) * (x2 * x2 + y2 * y2));
        }

        /// <summary>
        /// 两线段的交点。isExtend为true时按两条直线求交点；平行时没有交点
        /// </summary>
        public static List<PointF> CalculateCrossPoint(SegmentLine line1, SegmentLine line2, bool isExtend = false)
        {
            // Returns a list holding either no point or one point. Exactly parallel lines return
            // empty even when isExtend is set, and nearly parallel lines with isExtend can give a
            // very distant point.
            List<PointF> points = new List<PointF>();
            double t, u;
            if (SegmentCross(line1.StartPoint, line1.EndPoint, line2.StartPoint, line2.EndPoint, out t, out u)
                && (isExtend || (InUnit(t) && InUnit(u))))
            {
                // The point is placed by t along line1; the small tolerance in InUnit keeps
                // crossings that fall on an end.
                points.Add(new PointF((float)(line1.StartPoint.X + (line1.EndPoint.X - line1.StartPoint.X) * t),
                    (float)(line1.StartPoint.Y + (line1.EndPoint.Y - line1.StartPoint.Y) * t)));
            }
            return points;
        }

        /// <summary>
        /// 线段与贝塞尔曲线的交点
        /// </summary>
        public static List<PointF> CalculateCrossPoint(SegmentLine line, BezierCurve curve)
        {
            // Returns the crossings that lie on both the segment and the curve, with points closer
            // than 0.01 merged.
            List<PointF> points = new List<PointF>();
            PointF s = line.StartPoint;
            double dx = line.EndPoint.X - s.X, dy = line.EndPoint.Y - s.Y;
            double len2 = dx * dx + dy * dy;
            // A zero-length segment has no direction, so there is nothing to cross.
            if (len2 == 0) return points;
            // Signed distances (times the length) of the four curve points from the line; the
            // curve crosses the line where the cubic they define is zero.
            PointF[] ps = { curve.StartPoint, curve.ControlPoint1, curve.ControlPoint2, curve.EndPoint };
            double[] d = new double[4];
            for (int i = 0; i < 4; i++)
            {
                d[i] = CrossProduct(dx, dy, ps[i].X - s.X, ps[i].Y - s.Y);
            }
            // Changes the Bernstein coefficients d0..d3 to power form, a3·t³ + a2·t² + a1·t + d0.
            // If the whole curve lies on the line, every d is zero, SolveCubic returns nothing,
            // and no crossing is reported.
            double a3 = -d[0] + 3 * d[1] - 3 * d[2] + d[3];
            double a2 = 3 * d[0] - 6 * d[1] + 3 * d[2];
            double a1 = -3 * d[0] + 3 * d[1];
            foreach (double t in SolveCubic(a3, a2, a1, d[0]))
            {
                if (!InUnit(t)) continue;
                // Clamping keeps a root from just outside 0 or 1 on the curve's ends.
                double tc = Math.Min(1, Math.Max(0, t));
                PointF p = BezierCurve.Point(ps[0], ps[1], ps[2], ps[3], tc);
                // u is the projection parameter along the segment: 0 at its start and 1 at its
                // end.
                double u = ((p.X - s.X) * dx + (p.Y - s.Y) * dy) / len2;
                // A tangent touch can produce the same root twice, and the 0.01 merge keeps only
                // one point.
                if (InUnit(u) && !PointIsInList(p, points.ToArray()))
                {
                    points.Add(p);
                }
            }
            return points;
        }

        /// <summary>
        /// 一组贝塞尔曲线两两之间的交点。两条曲线首尾相接的公共端点不算交点
        /// </summary>
        public static List<PointF> CalculateCrossPoint(List<BezierCurve> curves)
        {
            // Tests every pair once (j > i), so the work grows with the square of the number of
            // curves. Points closer than 0.01 are merged across all pairs.
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < curves.Count; i++)
            {
                for (int j = i + 1; j < curves.Count; j++)
                {
                    List<PointF> found = new List<PointF>();
                    CurvesCross(curves[i], curves[j], 0, found);
                    PointF[] ends = { curves[i].StartPoint, curves[i].EndPoint };
                    foreach (PointF p in found)
                    {
                        // Neighbouring curves of one outline meet at their shared node; that
                        // meeting is not a crossing.
                        bool sharedEnd = false;
                        foreach (PointF e in ends)
                        {
                            // A point is dropped only when it sits on an end of curve i that also
                            // coincides with an end of curve j. A genuine crossing that falls
                            // exactly on such a shared node is dropped as well.
                            if (Distance(p, e) < 0.01 && PointIsInList(e, curves[j].StartPoint, curves[j].EndPoint))
                            {
                                sharedEnd = true;
                            }
                        }
                        if (!sharedEnd && !PointIsInList(p, points.ToArray()))
                        {
                            points.Add(p);
                        }
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Crossings of two curves by subdivision: pieces whose control boxes do not meet are
        /// dropped, and once both pieces are flat (controls within 0.01 of the chord) their chords
        /// are intersected.
        /// </summary>
        private static void CurvesCross(BezierCurve c1, BezierCurve c2, int depth, List<PointF> found)
        {
            // The four control points bound the curve, so boxes that do not touch rule out any
            // crossing. Boxes that only share an edge go on.
            RectangleF r1 = ControlBounds(c1);
            RectangleF r2 = ControlBounds(c2);
            if (r1.Left > r2.Right || r2.Left > r1.Right || r1.Top > r2.Bottom || r2.Top > r1.Bottom) return;
            bool flat1 = IsFlat(c1), flat2 = IsFlat(c2);
            // The depth limit of 40 ends recursion where the curves overlap or touch along a
            // stretch and never become separable; those pieces are then treated as chords.
            if ((flat1 && flat2) || depth > 40)
            {
                List<PointF> ps = CalculateCrossPoint(new SegmentLine(c1.StartPoint, c1.EndPoint), new SegmentLine(c2.StartPoint, c2.EndPoint), false);
                foreach (PointF p in ps)
                {
                    // Neighbouring pieces that share a split point can each report the same
                    // crossing, and the 0.01 merge keeps one.
                    if (!PointIsInList(p, found.ToArray())) found.Add(p);
                }
                return;
            }
            BezierCurve a1, a2, b1, b2;
            // Only the piece that is not yet flat is halved, so a flat piece stays whole and the
            // number of branches stays small.
            if (flat1)
            {
                c2.Insert(0.5, out b1, out b2);
                CurvesCross(c1, b1, depth + 1, found);
                CurvesCross(c1, b2, depth + 1, found);
            }
            else if (flat2)
            {
                c1.Insert(0.5, out a1, out a2);
                CurvesCross(a1, c2, depth + 1, found);
                CurvesCross(a2, c2, depth + 1, found);
            }
            else
            {
                // Both pieces are halved and all four pairs are tested; the box test prunes most
                // of them at the next level.
                c1.Insert(0.5, out a1, out a2);
                c2.Insert(0.5, out b1, out b2);
                CurvesCross(a1, b1, depth + 1, found);
                CurvesCross(a1, b2, depth + 1, found);
                CurvesCross(a2, b1, depth + 1, found);
                CurvesCross(a2, b2, depth + 1, found);
            }
        }

        /// <summary>
        /// The box is built from the control points rather than the curve itself, so it can be
        /// larger than the curve but always contains it.
        /// </summary>
        private static RectangleF ControlBounds(BezierCurve c)
        {
            float left = Math.Min(Math.Min(c.StartPoint.X, c.ControlPoint1.X), Math.Min(c.ControlPoint2.X, c.EndPoint.X));
            float top = Math.Min(Math.Min(c.StartPoint.Y, c.ControlPoint1.Y), Math.Min(c.ControlPoint2.Y, c.EndPoint.Y));
            float right = Math.Max(Math.Max(c.StartPoint.X, c.ControlPoint1.X), Math.Max(c.ControlPoint2.X, c.EndPoint.X));
            float bottom = Math.Max(Math.Max(c.StartPoint.Y, c.ControlPoint1.Y), Math.Max(c.ControlPoint2.Y, c.EndPoint.Y));
            return RectangleF.FromLTRB(left, top, right, bottom);
        }

        private static bool IsFlat(BezierCurve c)
        {
            double dx = c.EndPoint.X - c.StartPoint.X, dy = c.EndPoint.Y - c.StartPoint.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            // With a chord shorter than 0.01 the distance to the line is meaningless, so the curve
            // is flat only when both controls are also within 0.01 of its start.
            if (len < 0.01)
            {
                return Distance(c.StartPoint, c.ControlPoint1) < 0.01 && Distance(c.StartPoint, c.ControlPoint2) < 0.01;
            }
            // The cross product divided by the chord length is each control's distance from the
            // line through the chord.
            double d1 = Math.Abs(CrossProduct(dx, dy, c.ControlPoint1.X - c.StartPoint.X, c.ControlPoint1.Y - c.StartPoint.Y)) / len;
            double d2 = Math.Abs(CrossProduct(dx, dy, c.ControlPoint2.X - c.StartPoint.X, c.ControlPoint2.Y - c.StartPoint.Y)) / len;
            return d1 < 0.01 && d2 < 0.01;
        }

        /// <summary>
        /// Parameters t on p1p2 and u on p3p4 of the crossing of the two lines; false when they are
        /// parallel.
        /// </summary>
        private static bool SegmentCross(PointF p1, PointF p2, PointF p3, PointF p4, out double t, out double u)
        {
            // Solves p1 + t·d1 = p3 + u·d2 with cross products. Example: (0,0)-(2,0) and
            // (1,-1)-(1,1) give denom 4 and t = u = 0.5, which is the crossing (1,0).
            double d1x = p2.X - p1.X, d1y = p2.Y - p1.Y;
            double d2x = p4.X - p3.X, d2y = p4.Y - p3.Y;
            double wx = p3.X - p1.X, wy = p3.Y - p1.Y;
            double denom = CrossProduct(d1x, d1y, d2x, d2y);
            // The outputs must be set even when the call fails; zero marks no result.
            t = u = 0;
            // Only an exactly zero denominator counts as parallel, and the tolerance is left to
            // callers such as IsParallel.
            if (denom == 0) return false;
            t = CrossProduct(wx, wy, d2x, d2y) / denom;
            u = CrossProduct(wx, wy, d1x, d1y) / denom;
            return true;
        }

        private static bool InUnit(double t)
        {
            // The 1e-9 margin lets a crossing exactly on an end survive rounding.
            return t >= -1e-9 && t <= 1 + 1e-9;
        }

        /// <summary>
        /// Real roots of a*t^3 + b*t^2 + c*t + d = 0 (Cardano, or the quadratic or linear formula
        /// when the leading terms vanish), each polished by Newton steps and kept only if it solves
        /// the equation.
        /// </summary>
        private static List<double> SolveCubic(double a, double b, double c, double d)
        {
            List<double> roots = new List<double>();
            // Tolerances are taken relative to the largest coefficient, so scaling the whole
            // equation does not change which branch runs. All coefficients zero returns no roots.
            double scale = Math.Max(Math.Max(Math.Abs(a), Math.Abs(b)), Math.Max(Math.Abs(c), Math.Abs(d)));
            if (scale == 0) return roots;
            if (Math.Abs(a) < 1e-9 * scale)
            {
                if (Math.Abs(b) < 1e-9 * scale)
                {
                    // A linear equation with c also negligible has no roots and adds nothing.
                    if (Math.Abs(c) >= 1e-9 * scale) roots.Add(-d / c);
                }
                else
                {
                    // A negative discriminant means no real root; a zero one adds the double root
                    // twice.
                    double disc = c * c - 4 * b * d;
                    if (disc >= 0)
                    {
                        double sq = Math.Sqrt(disc);
                        roots.Add((-c + sq) / (2 * b));
                        roots.Add((-c - sq) / (2 * b));
                    }
                }
            }
            else
            {
                // Normalized to t³ + A·t² + B·t + C; q and r are the usual depressed-cubic terms,
                // and disc = q³ + r² tells one real root (disc > 0) from three (disc < 0).
                double A = b / a, B = c / a, C = d / a;
                double q = (3 * B - A * A) / 9;
                double r = (9 * A * B - 27 * C - 2 * A * A * A) / 54;
                double disc = q * q * q + r * r;
                if (disc >= 0)
                {
                    double sq = Math.Sqrt(disc);
                    double s = Cbrt(r + sq), t = Cbrt(r - sq);
                    // Example: t³ - 3t + 2 gives q = -1, r = -1 and disc 0, so s = t = -1 and the
                    // roots are -2 and 1; 1 is the double root.
                    roots.Add(-A / 3 + s + t);
                    roots.Add(-A / 3 - (s + t) / 2);
                }
                else
                {
                    // With disc < 0, q is negative, so the square roots are real. The three roots
                    // come from the cosine form, spaced 120 degrees apart.
                    double theta = Math.Acos(r / Math.Sqrt(-q * q * q));
                    double m = 2 * Math.Sqrt(-q);
                    for (int k = 0; k < 3; k++)
                    {
                        roots.Add(m * Math.Cos((theta + 2 * Math.PI * k) / 3) - A / 3);
                    }
                }
            }
            List<double> result = new List<double>();
            foreach (double root in roots)
            {
                double x = root;
                // Four Newton steps polish each root. The loop stops early on a zero derivative,
                // to avoid dividing by zero.
                for (int k = 0; k < 4; k++)
                {
                    double f = ((a * x + b) * x + c) * x + d;
                    double df = (3 * a * x + 2 * b) * x + c;
                    if (df == 0) break;
                    x -= f / df;
                }
                // With one real root the second Cardano value is only the real part of the
                // complex pair; the residual check drops it.
                if (Math.Abs(((a * x + b) * x + c) * x + d) <= 1e-6 * scale) result.Add(x);
            }
            return result;
        }

        private static double Cbrt(double x)
        {
            // Math.Pow with a fractional exponent gives NaN for a negative base, so the sign is
            // handled separately. Example: -8 gives -2.
            return x < 0 ? -Math.Pow(-x, 1d / 3) : Math.Pow(x, 1d / 3);
        }
        #endregion

        #region 圆角
        /// <summary>
        /// 两条线段（按直线延长）之间半径为radius的圆角弧：从line1上的切点到line2上的切点。
        /// line1指向转角，line2从转角离开；两线平行时返回连接line1终点与line2起点的直线段
        /// </summary>
        public static BezierCurve Arc(SegmentLine line1, SegmentLine line2, double radius)
        {
            // Parallel sides admit no corner. The returned curve has its controls at the thirds of
            // the line, so it is a straight segment from line1's end to line2's start, and radius
            // is ignored.
            if (IsParallel(line1, line2))
            {
                PointF p1 = line1.EndPoint, p2 = line2.StartPoint;
                return new BezierCurve(p1, new PointF(p1.X + (p2.X - p1.X) / 3, p1.Y + (p2.Y - p1.Y) / 3),
                    new PointF(p1.X + (p2.X - p1.X) * 2 / 3, p1.Y + (p2.Y - p1.Y) * 2 / 3), p2);
            }
            // IsParallel returned false, so the cross product is nonzero; SegmentCross then
            // succeeds and the list holds exactly one point.
            PointF corner = CalculateCrossPoint(line1, line2, true)[0];
            double bx, by, fx, fy;
            // The back ray points from the corner towards line1's start, and the forward ray along
            // line2, as Fillet expects.
            Unit(line1.StartPoint.X - line1.EndPoint.X, line1.StartPoint.Y - line1.EndPoint.Y, out bx, out by);
            Unit(line2.EndPoint.X - line2.StartPoint.X, line2.EndPoint.Y - line2.StartPoint.Y, out fx, out fy);
            List<PointF> points = Fillet(corner, bx, by, fx, fy, radius);
            return new BezierCurve(points[0], points[1], points[2], points[3]);
        }

        /// <summary>
        /// 直线p1→p2与直线p3→p4之间半径为radius的圆角弧
        /// </summary>
        public static BezierCurve Arc(PointF p1, PointF p2, PointF p3, PointF p4, double radius)
        {
            // Builds the two segments and passes them on, so parallel lines also give the
            // straight-segment result here.
            return Arc(new SegmentLine(p1, p2), new SegmentLine(p3, p4), radius);
        }

        /// <summary>
        /// 转角corner处的圆角：vb指向前一个点，va指向后一个点。返回四个点：
        /// 前一边上的切点、两个控制点、后一边上的切点
        /// </summary>
        public static List<PointF> FindArcRelativePoints(PointF corner, Vector vb, Vector va, double radius)
        {
            double bx, by, fx, fy;
            // Both vectors must be nonzero; only their directions matter after normalizing.
            Unit(vb.X, vb.Y, out bx, out by);
            Unit(va.X, va.Y, out fx, out fy);
            return Fillet(corner, bx, by, fx, fy, radius);
        }

        /// <summary>
        /// 两条路径段之间的圆角。a从转角处出发向后（沿原路径反向），b从转角处出发向前；
        /// b的起点可以在a的起点之后（中间的短段将被圆角取代）。
        /// 成功时返回四个点：a上的切点、两个控制点、b上的切点；
        /// handleLength为控制柄长度，tOnA为切点在a上的参数，tOnB为切点在b上的参数（0~1，曲线为贝塞尔参数）。
        /// 失败时返回空列表：若b太短、切点会落在b之外，newLine为a（可改用b之后的一段再试），否则newLine为b。
        /// 成功时newLine为b。
        /// </summary>
        public static List<PointF> FindArcRelativePoints(YHLine a, YHLine b, double radius, out YHLine newLine,
            out double handleLength, out double tOnA, out double tOnB)
        {
            // Failure defaults: an empty list, newLine set to b and all numbers zero.
            List<PointF> points = new List<PointF>();
            newLine = b;
            handleLength = tOnA = tOnB = 0;

            // The circle's centre is where the two sides, each moved by radius towards the inside
            // of the corner, meet. The inside is fixed from the directions at the two starts.
            double uax, uay, ubx, uby;
            Tangent(a, 0, out uax, out uay);
            Tangent(b, 0, out ubx, out uby);
            // With a and b both leaving the corner, a positive cross product means b turns
            // anticlockwise from a. The inside is then on a's positive normal and on b's negative
            // one, so ra and rb have opposite signs. Collinear start directions give no corner.
            double sign = Math.Sign(CrossProduct(uax, uay, ubx, uby));
            if (sign == 0) return points;
            double ra = radius * sign, rb = -radius * sign;

            // A straight line's offset is itself straight, so one piece is exact; a curve's offset
            // is approximated by a 64-piece polyline.
            int na = a is BezierCurve ? 64 : 1;
            int nb = b is BezierCurve ? 64 : 1;
            List<PointF> offA = new List<PointF>();
            List<PointF> offB = new List<PointF>();
            for (int i = 0; i <= na; i++) offA.Add(Offset(a, (double)i / na, ra));
            for (int j = 0; j <= nb; j++) offB.Add(Offset(b, (double)j / nb, rb));
            // b's side continued straight past its end tells whether the arc would fit a longer b.
            double ex, ey;
            Tangent(b, 1, out ex, out ey);
            // This length exceeds any distance the circle centre can lie from b's end, so a centre
            // beyond the end is still caught.
            double reach = a.Length + b.Length + 4 * radius;
            offB.Add(new PointF((float)(offB[nb].X + ex * reach), (float)(offB[nb].Y + ey * reach)));

            double bestT = -1, bestS = -1;
            bool pastB = false;
            // Every pair of offset pieces is tested. A hit on the extension piece (j == nb) only
            // sets pastB, because the centre would lie beyond b's end.
            for (int i = 0; i < na; i++)
            {
                for (int j = 0; j <= nb; j++)
                {
                    double t, u;
                    if (!SegmentCross(offA[i], offA[i + 1], offB[j], offB[j + 1], out t, out u) || !InUnit(t) || !InUnit(u)) continue;
                    if (j == nb)
                    {
                        pastB = true;
                        continue;
                    }
                    double ta = (i + t) / na, sb = (j + u) / nb;
                    // Of several crossings, the one with the smallest t + s is kept, which is the
                    // centre nearest the corner along both sides.
                    if (bestT < 0 || ta + sb < bestT + bestS)
                    {
                        bestT = Math.Min(1, Math.Max(0, ta));
                        bestS = Math.Min(1, Math.Max(0, sb));
                    }
                }
            }
            if (bestT < 0)
            {
                // Only an extension hit means a longer b could fit the arc, so a is handed back to
                // tell the caller this.
                if (pastB) newLine = a;
                return points;
            }

            // Newton steps on offsetA(t) = offsetB(s) make the centre exact on curves.
            for (int k = 0; k < 8; k++)
            {
                double oax, oay, obx, oby;
                Offset(a, bestT, ra, out oax, out oay);
                Offset(b, bestS, rb, out obx, out oby);
                double fx = oax - obx, fy = oay - oby;
                if (fx * fx + fy * fy < 1e-12) break;
                double h = 1e-6;
                double ta0 = Math.Max(0, bestT - h), ta1 = Math.Min(1, bestT + h);
                double sb0 = Math.Max(0, bestS - h), sb1 = Math.Min(1, bestS + h);
                double a0x, a0y, a1x, a1y, b0x, b0y, b1x, b1y;
                Offset(a, ta0, ra, out a0x, out a0y);
                Offset(a, ta1, ra, out a1x, out a1y);
                Offset(b, sb0, rb, out b0x, out b0y);
                Offset(b, sb1, rb, out b1x, out b1y);
                double jax = (a1x - a0x) / (ta1 - ta0), jay = (a1y - a0y) / (ta1 - ta0);
                // The b column is negated because b's offset enters the residual with a minus
                // sign.
                double jbx = -(b1x - b0x) / (sb1 - sb0), jby = -(b1y - b0y) / (sb1 - sb0);
                double det = jax * jby - jbx * jay;
                if (Math.Abs(det) < 1e-12) break;
                // Cramer's rule for J·(Δt, Δs) = -(fx, fy); the clamp keeps both parameters on
                // their lines.
                bestT = Math.Min(1, Math.Max(0, bestT + (-fx * jby + fy * jbx) / det));
                bestS = Math.Min(1, Math.Max(0, bestS + (-jax * fy + jay * fx) / det));
            }

            double cx, cy, t1x, t1y, t2x, t2y, dax, day, dbx, dby;
            // The centre is taken from a's offset. After convergence it matches b's within about
            // 1e-6.
            Offset(a, bestT, ra, out cx, out cy);
            PointAt(a, bestT, out t1x, out t1y);
            PointAt(b, bestS, out t2x, out t2y);
            Tangent(a, bestT, out dax, out day);
            Tangent(b, bestS, out dbx, out dby);
            double c1x, c1y, c2x, c2y;
            Unit(t1x - cx, t1y - cy, out c1x, out c1y);
            Unit(t2x - cx, t2y - cy, out c2x, out c2y);
            // Sweep is the angle between the two radii, clamped so rounding cannot push Acos past
            // its domain.
            double sweep = Math.Acos(Math.Max(-1, Math.Min(1, c1x * c2x + c1y * c2y)));
            // Standard handle length for a circular arc. Example: a 90-degree sweep gives
            // 4/3·tan(22.5°) ≈ 0.552 times the radius.
            double handle = 4d / 3 * Math.Tan(sweep / 4) * radius;

            // The arc runs from a's tangent point towards the corner, so its first handle points
            // against a's direction and its second against b's.
            points.Add(new PointF((float)t1x, (float)t1y));
            points.Add(new PointF((float)(t1x - dax * handle), (float)(t1y - day * handle)));
            points.Add(new PointF((float)(t2x - dbx * handle), (float)(t2y - dby * handle)));
            points.Add(new PointF((float)t2x, (float)t2y));
            newLine = b;
            handleLength = handle;
            tOnA = bestT;
            tOnB = bestS;
            return points;
        }

        /// <summary>
        /// Circular fillet of the given radius at corner between the ray (bx, by), back along the
        /// path, and the ray (fx, fy), forward along it (unit vectors): the tangent point on the
        /// back ray, the two Bezier handles (4/3·tan(sweep/4)·radius long) and the tangent point on
        /// the forward ray.
        /// </summary>
        private static List<PointF> Fillet(PointF corner, double bx, double by, double fx, double fy, double radius)
        {
            // angle is the opening between the two rays, so the arc sweeps π - angle.
            double angle = Math.Acos(Math.Max(-1, Math.Min(1, bx * fx + by * fy)));
            // Each tangent point lies radius / tan(angle/2) from the corner. Example: a right
            // angle gives exactly radius; rays that open almost fully give nearly zero, and a very
            // sharp corner gives a large distance.
            double distance = radius / Math.Tan(angle / 2);
            double handle = 4d / 3 * Math.Tan((Math.PI - angle) / 4) * radius;
            // The rays point away from the corner, so subtracting them in the handles moves each
            // control from its tangent point back towards the corner.
            PointF t1 = new PointF((float)(corner.X + bx * distance), (float)(corner.Y + by * distance));
            PointF t2 = new PointF((float)(corner.X + fx * distance), (float)(corner.Y + fy * distance));
            return new List<PointF>
            {
                t1,
                new PointF((float)(t1.X - bx * handle), (float)(t1.Y - by * handle)),
                new PointF((float)(t2.X - fx * handle), (float)(t2.Y - fy * handle)),
                t2
            };
        }

        /// <summary>
        /// x and y must not both be zero; a zero vector has no direction, and dividing by zero
        /// gives NaN.
        /// </summary>
        private static void Unit(double x, double y, out double ux, out double uy)
        {
            double len = Math.Sqrt(x * x + y * y);
            ux = x / len;
            uy = y / len;
        }

        private static void PointAt(YHLine line, double t, out double x, out double y)
        {
            // A curve is evaluated with the Bernstein form. Any other line is treated as a
            // straight segment, and t is not clamped, so values outside 0..1 extend it.
            BezierCurve c = line as BezierCurve;
            if (c != null)
            {
                x = BezierCurve.Bezier3(c.StartPoint.X, c.ControlPoint1.X, c.ControlPoint2.X, c.EndPoint.X, t);
                y = BezierCurve.Bezier3(c.StartPoint.Y, c.ControlPoint1.Y, c.ControlPoint2.Y, c.EndPoint.Y, t);
                return;
            }
            x = line.StartPoint.X + (line.EndPoint.X - line.StartPoint.X) * t;
            y = line.StartPoint.Y + (line.EndPoint.Y - line.StartPoint.Y) * t;
        }

        /// <summary>
        /// Unit direction of the line at t. Where a curve's derivative vanishes (a control point on
        /// its end) the direction towards a nearby point is used.
        /// </summary>
        private static void Tangent(YHLine line, double t, out double ux, out double uy)
        {
            // A straight line has the same direction everywhere, so t is only used for curves.
            double x = line.EndPoint.X - line.StartPoint.X, y = line.EndPoint.Y - line.StartPoint.Y;
            BezierCurve c = line as BezierCurve;
            if (c != null)
            {
                double s = 1 - t;
                // The derivative of the cubic Bezier, from the differences between successive
                // control points.
                x = 3 * (s * s * (c.ControlPoint1.X - c.StartPoint.X) + 2 * s * t * (c.ControlPoint2.X - c.ControlPoint1.X) + t * t * (c.EndPoint.X - c.ControlPoint2.X));
                y = 3 * (s * s * (c.ControlPoint1.Y - c.StartPoint.Y) + 2 * s * t * (c.ControlPoint2.Y - c.ControlPoint1.Y) + t * t * (c.EndPoint.Y - c.ControlPoint2.Y));
                // The derivative vanishes, for example at t = 0 when ControlPoint1 equals
                // StartPoint. The chord over ±0.001, clamped to 0..1, then gives the direction.
                if (x * x + y * y < 1e-12)
                {
                    double x0, y0, x1, y1;
                    PointAt(line, Math.Max(0, t - 1e-3), out x0, out y0);
                    PointAt(line, Math.Min(1, t + 1e-3), out x1, out y1);
                    x = x1 - x0;
                    y = y1 - y0;
                }
            }
            Unit(x, y, out ux, out uy);
        }

        /// <summary>
        /// The point at t moved by distance along the normal (-dy, dx) of the direction of travel;
        /// a negative distance moves it to the other side.
        /// </summary>
        private static void Offset(YHLine line, double t, double distance, out double x, out double y)
        {
            // With Y down, heading (1,0) has the normal (0,1), so a positive distance moves the
            // point to the right of travel as seen on the slide.
            double dx, dy;
            PointAt(line, t, out x, out y);
            Tangent(line, t, out dx, out dy);
            x -= dy * distance;
            y += dx * distance;
        }

        private static PointF Offset(YHLine line, double t, double distance)
        {
            // The PointF form feeds the sampled offset polylines; the double form is used where
            // precision matters, as in the Newton steps.
            double x, y;
            Offset(line, t, distance, out x, out y);
            return new PointF((float)x, (float)y);
        }
        #endregion
    }
}

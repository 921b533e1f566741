/*
 * Turns one SVG elliptical-arc path command into cubic Bezier curves and a flat point list. The
 * constructor splits the command text into radii, rotation, the two flags and an end point, adding
 * prevPoint to the end when the command letter is lower case, and takes prevPoint as the start.
 * GetPoints calls CaculateOvalArc, which finds the ellipse centre through CaculateArcCenter and
 * builds the ellipse as four quarter Bezier curves around the chosen centre. SearchCurves and
 * OrderCurves then cut out the part that runs from the start to the end in the requested
 * direction. Only unrotated ellipses are handled, since a nonzero rotation throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using System.Drawing;
using WelteRo;

namespace MiriRen.BLL.Svg
{
    /// <summary>
    /// path中的椭圆弧线段
    /// </summary>
    public class PathArc : PathSegment
    {
        /// <summary>
        /// 椭圆弧线开始点
        /// </summary>
        public PointF StartPoint { get; set; }
        /// <summary>
        /// 椭圆弧线所属椭圆为横向轴长度
        /// </summary>
        public double Ra { get; set; }
        /// <summary>
        /// 椭圆弧线所属椭圆为纵向轴长度
        /// </summary>
        public double Rb { get; set; }
        /// <summary>
        /// 椭圆弧线所属横向轴的逆时针旋转角度（弧度）
        /// </summary>
        public double Rotation { get; set; }
        /// <summary>
        /// 椭圆弧线所属椭圆是否是大弧度类型
        /// </summary>
        public bool LargeArc { get; set; }
        /// <summary>
        /// 弧线方向，true为顺时针，false为逆时针
        /// </summary>
        public bool ClockDirection { get; set; }
        /// <summary>
        /// 椭圆弧线结束点
        /// </summary>
        public PointF EndPoint { get; set; }

        /// <summary>
        /// Cache for GetPoints, which stays null until the first call and is then kept for the life
        /// of the object.
        /// </summary>
        private List<PointF> _points = null;

        /// <summary>
        /// The body of this constructor sets none of the arc properties, which are filled only by
        /// the constructor that takes a previous point.
        /// </summary>
        public PathArc(PathSegment prev, string expression)
            : base(prev, expression)
        { }

        public PathArc(PointF prevPoint, string expression)
        {
            SegmentType = PathSegmentType.A;
            Expression = expression;

            bool isRelative = false;
            //行command解析为参数集数组
            string expr = expression.Replace("-", " -");
            expr = expr.Replace(",", " ");
            List<string> args = expr.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();

            // The command letter is dropped only when it stands as its own token, and a lower case
            // a marks the end point as an offset from prevPoint.
            if (args[0].ToLower() == "a")
            {
                if (args[0] == "a") isRelative = true;
                args.RemoveAt(0);
            }

            double ra, rb, rotation;
            double largeArc = 0;
            double clockDirection = 0;
            double endX = 0, endY = 0;

            ra = double.Parse(args[0], CultureInfo.InvariantCulture);
            rb = double.Parse(args[1], CultureInfo.InvariantCulture);
            rotation = double.Parse(args[2], CultureInfo.InvariantCulture);
            // Flags may be packed, so the token count tells the layout. With five tokens the flags
            // and end X share one token, so "0150" gives largeArc 0, clockDirection 1 and endX 50.
            // With six tokens the two flags share one token such as "01", and with seven every
            // value stands alone. Any other count leaves the flags and the end point at zero.
            if (args.Count == 5)
            {
                largeArc = double.Parse(args[3].Substring(0, 1));
                clockDirection = double.Parse(args[3].Substring(1, 1));
                endX = double.Parse(args[3].Substring(2), CultureInfo.InvariantCulture);
                endY = double.Parse(args[4], CultureInfo.InvariantCulture);
            }
            else if (args.Count == 6)
            {
                largeArc = double.Parse(args[3].Substring(0, 1));
                clockDirection = double.Parse(args[3].Substring(1, 1));
                endX = double.Parse(args[4], CultureInfo.InvariantCulture);
                endY = double.Parse(args[5], CultureInfo.InvariantCulture);
            }
            else if (args.Count == 7)
            {
                largeArc = double.Parse(args[3]);
                clockDirection = double.Parse(args[4]);
                endX = double.Parse(args[5], CultureInfo.InvariantCulture);
                endY = double.Parse(args[6], CultureInfo.InvariantCulture);
            }

            Ra = ra;

            Rb = rb;
            Rotation = rotation;
            // A flag counts as set only when it parses to exactly 1.
            LargeArc = largeArc == 1d;
            ClockDirection = clockDirection == 1d;
            // For a relative command the offset (10,-5) from a prevPoint of (100,100) ends at
            // (110,95).
            if (isRelative)
                EndPoint = new PointF((float)endX + prevPoint.X, (float)endY + prevPoint.Y);
            else
                EndPoint = new PointF((float)endX, (float)endY);
            StartPoint = prevPoint;
        }

        public override List<PointF> GetPoints()
        {
            // The list is built on the first call and returned unchanged afterwards, so later
            // changes to the properties do not alter it.
            if (_points == null)
            {
                _points = new List<PointF>();
                List<BezierCurve> bcs = CaculateOvalArc();
                // Each curve adds its two control points and its end point, and only the first
                // curve also adds its start, because every later curve starts where the one before
                // ended. So n curves give 3n+1 points, and no curves give an empty list.
                for (int k = 0; k < bcs.Count; k++)
                {
                    if (k == 0)
                        _points.Add(bcs[k].StartPoint);
                    _points.Add(bcs[k].ControlPoint1);
                    _points.Add(bcs[k].ControlPoint2);
                    _points.Add(bcs[k].EndPoint);
                }
            }
            return _points;
        }

        /// <summary>
        /// 计算椭圆弧的贝塞尔曲线。
        /// </summary>
        /// <returns>椭圆弧的贝塞尔曲线。</returns>
        public List<BezierCurve> CaculateOvalArc()
        {
            return CaculateOvalArc(StartPoint, Ra, Rb, Rotation, LargeArc, ClockDirection, EndPoint);
        }
        /// <summary>
        /// 返回从椭圆上（开始点和结束点组成的）弧线段，的（起始点和椭圆组成的）椭圆四段复合贝赛尔曲线数据集
        /// </summary>
        /// <param name="startPoint">弧线段的起始点</param>
        /// <param name="a">椭圆的长轴半径</param>
        /// <param name="b">椭圆的短轴半径</param>
        /// <param name="rotation">逆时针旋转角度</param>
        /// <param name="largeArc">是否是椭圆的大部分</param>
        /// <param name="clockDirection">弧线方向是否是顺时针方向</param>
        /// <param name="endPoint">弧线段的结束点</param>
        /// <returns>从椭圆上（开始点和结束点组成的）弧线段，的（起始点和椭圆组成的）椭圆四段复合贝赛尔曲线数据集</returns>
        public List<BezierCurve> CaculateOvalArc(PointF startPoint, double a, double b, double rotation
            , bool largeArc, bool clockDirection, PointF endPoint)
        {
            // Only axis-aligned ellipses are modelled, so any rotation throws before anything is
            // computed.
            if (rotation != 0d)
            {
                throw new Exception("未处理SVG中旋转椭圆部分的模拟。");
            }
            List<BezierCurve> result = new List<BezierCurve>();
            // An arc that ends where it starts is left out, as SVG does.
            if (startPoint == endPoint)
            {
                return result;
            }

            // This yields zero, one or two centres of an ellipse with these radii that passes
            // through both points.
            List<PointF> points = CaculateArcCenter(a, b, startPoint, endPoint);
            // No centre exists when the radii are too small to reach both points (or just reach
            // them and rounding loses the centre): as SVG does, the radii are scaled up until
            // the chord runs through the centre.
            if (points.Count == 0)
            {
                // For example, a = b = 1 from (0,0) to (4,0) gives scale = sqrt((4/2)^2 + 0) = 2,
                // so both radii become 2 and the centre is the midpoint (2,0), leaving one centre
                // for the branch below.
                double scale = Math.Sqrt(Math.Pow((endPoint.X - startPoint.X) / (2 * a), 2) + Math.Pow((endPoint.Y - startPoint.Y) / (2 * b), 2));
                a *= scale;
                b *= scale;
                points.Add(new PointF((startPoint.X + endPoint.X) / 2, (startPoint.Y + endPoint.Y) / 2));
            }

            if (points.Count == 1 || points.Count == 2)
            {
                // The ellipse around the first centre is built as four quarters that run from the
                // left end (x1,cy) to (cx,y1) at the smaller y, then to the right end, then to
                // (cx,y2) and back to the left end.
                float cx = points[0].X;
                float cy = points[0].Y;

                float x1, y1, x2, y2;
                x1 = cx - (float)a;
                y1 = cy - (float)b;
                x2 = cx + (float)a;
                y2 = cy + (float)b;

                float t1, t2;
                // A handle of 0.552 times the radius is the usual length that makes a cubic Bezier
                // approximate a quarter ellipse, and t1 is measured along y while t2 is measured
                // along x.
                t1 = (float)b * 0.552f;
                t2 = (float)a * 0.552f;

                BezierCurve secondQuadrantBezire = new BezierCurve(new PointF(x1, cy), new PointF(x1, cy - t1), new PointF(cx - t2, y1), new PointF(cx, y1));
                BezierCurve firstQuadrantBezire = new BezierCurve(new PointF(cx, y1), new PointF(cx + t2, y1), new PointF(x2, cy - t1), new PointF(x2, cy));
                BezierCurve fourthQuadrantBezire = new BezierCurve(new PointF(x2, cy), new PointF(x2, cy + t1), new PointF(cx + t2, y2), new PointF(cx, y2));
                BezierCurve thirdQuadrantBezire = new BezierCurve(new PointF(cx, y2), new PointF(cx - t2, y2), new PointF(x1, cy + t1), new PointF(x1, cy));
                List<BezierCurve> clockCurves = new List<BezierCurve>() { secondQuadrantBezire, firstQuadrantBezire, fourthQuadrantBezire, thirdQuadrantBezire };
                if (points.Count == 1)//椭圆线段与椭圆的位置关系是相切
                {
                    // A single centre means the chord runs through the centre, so both halves are
                    // the same size and only the direction picks the arc.
                    result.AddRange(SearchCurves(clockCurves, startPoint, endPoint, clockDirection));
                }
                else if (points.Count == 2)//椭圆线段与椭圆的位置关系是相交
                {
                    // The same four quarters are built in the same order around the second centre.
                    float xr1 = points[1].X;
                    float yr1 = points[1].Y;
                    float x21, y21, x22, y22;
                    x21 = xr1 - (float)a;
                    y21 = yr1 - (float)b;
                    x22 = xr1 + (float)a;
                    y22 = yr1 + (float)b;

                    BezierCurve c_s = new BezierCurve(new PointF(x21, yr1), new PointF(x21, yr1 - t1), new PointF(xr1 - t2, y21), new PointF(xr1, y21));
                    BezierCurve c_f = new BezierCurve(new PointF(xr1, y21), new PointF(xr1 + t2, y21), new PointF(x22, yr1 - t1), new PointF(x22, yr1));
                    BezierCurve c_fo = new BezierCurve(new PointF(x22, yr1), new PointF(x22, yr1 + t1), new PointF(xr1 + t2, y22), new PointF(xr1, y22));
                    BezierCurve c_t = new BezierCurve(new PointF(xr1, y22), new PointF(xr1 - t2, y22), new PointF(x21, yr1 + t1), new PointF(x21, yr1));

                    List<BezierCurve> counterClockCurves = new List<BezierCurve>() { c_s, c_f, c_fo, c_t };

                    //根据开始点和结束点，确定结果椭圆线段
                    List<BezierCurve> resultCurves = null;
                    // This picks one of the two centres. When the end lies at a larger Y than the
                    // start, or is level and to the right, the first centre is used when largeArc
                    // equals clockDirection and the second otherwise, and for the opposite
                    // placement the choice flips. Because start and end differ, one branch always
                    // sets resultCurves.
                    if (endPoint.Y > startPoint.Y || (endPoint.Y == startPoint.Y && endPoint.X > startPoint.X))
                    {
                        if (largeArc && clockDirection || !largeArc && !clockDirection)
                            resultCurves = clockCurves;
                        else if (largeArc && !clockDirection || !largeArc && clockDirection)
                            resultCurves = counterClockCurves;
                    }
                    else if (endPoint.Y < startPoint.Y || (endPoint.Y == startPoint.Y && endPoint.X < startPoint.X))
                    {
                        if (largeArc && !clockDirection || !largeArc && clockDirection)
                            resultCurves = clockCurves;
                        else if ((largeArc && clockDirection || !largeArc && !clockDirection))
                            resultCurves = counterClockCurves;
                    }
                    result.AddRange(SearchCurves(resultCurves, startPoint, endPoint, clockDirection));
                }
            }
            else
            {
                throw new Exception("未知的椭圆信息。");
            }
            return result;
        }

        /// <summary>
        /// 根据椭圆信息和椭圆弧线段的起始点和结束点，返回经过这两点的椭圆的圆心列表。
        /// </summary>
        /// <param name="a">椭圆横轴半径。</param>
        /// <param name="b">椭圆纵轴半径。</param>
        /// <param name="p1">椭圆弧线段的起始点。</param>
        /// <param name="p2">椭圆弧线段的结束点。</param>
        /// <returns>经过椭圆弧线段起始点和结束点的椭圆的圆心列表。</returns>
        public static List<PointF> CaculateArcCenter(double a, double b, PointF p1, PointF p2)
        {
            List<PointF> points = new List<PointF>();
            // A level chord is solved with X and Y swapped, since the centre line below divides
            // by p2.Y - p1.Y.
            if (p1.Y == p2.Y)
                return CaculateArcCenter(b, a, new PointF(p1.Y, p1.X), new PointF(p2.Y, p2.X))
                    .Select(c => new PointF(c.Y, c.X)).ToList();
            // Equating the ellipse equation at p1 and at p2 cancels the squared centre terms and
            // leaves the line cy = k*cx + j that every possible centre lies on.
            double k = b * b * (p1.X - p2.X) / (a * a * (p2.Y - p1.Y));
            double j = (b * b * (p1.X * p1.X - p2.X * p2.X) / (2 * a * a * (p1.Y - p2.Y))) + ((p1.Y + p2.Y) / 2);
            // Substituting that line into b²(p1.X-cx)² + a²(p1.Y-cy)² = a²b² gives the quadratic
            // aa*cx² + bb*cx + cc = 0 for the centre X.
            double aa = b * b + a * a * k * k;
            double bb = 2 * (k * j * a * a - b * b * p1.X - a * a * k * p1.Y);
            double cc = b * b * p1.X * p1.X + a * a * j * j - 2 * a * a * j * p1.Y + a * a * p1.Y * p1.Y - a * a * b * b;
            // A negative discriminant gives no centre, zero gives one and a positive value gives
            // two, with the + root first. For example, a = b = 5, p1 (0,0) and p2 (0,6) give k =
            // 0, j = 3, aa = 25, bb = 0, cc = -400 and det = 40000, so the centres are (4,3) and
            // (-4,3).
            double det = bb * bb - 4.0 * aa * cc;

            if (det < 0) return points;

            double squSolution = Math.Sqrt(det);
            //x1
            double x = (-bb + squSolution) / (2 * aa);
            double y = k * x + j;

            points.Add(new PointF((float)x, (float)y));

            if (det > 0)
            {
                double xx = (-bb - squSolution) / (2 * aa);
                double yy = k * xx + j;
                // Only for the second centre, values within 1e-6 of zero are snapped to zero.
                if (Math.Abs(xx) < 0.000001) xx = 0;
                if (Math.Abs(yy) < 0.000001) yy = 0;
                points.Add(new PointF((float)xx, (float)yy));
            }
            return points;
        }

        #region 工具方法
        /// <summary>
        /// 返回ellipseCurves中起始点、结束点确定的椭圆弧线段曲线列表
        /// </summary>
        /// <param name="ellipseCurves">全椭圆曲线的4个分段</param>
        /// <param name="startPoint">椭圆弧线段起点</param>
        /// <param name="endPoint">椭圆弧线段终点</param>
        /// <param name="clockDirection">椭圆弧线段的方向是否是顺时针方向</param>
        /// <returns>ellipseCurves中起始点、结束点确定的椭圆弧线段曲线列表</returns>
        private List<BezierCurve> SearchCurves(List<BezierCurve> ellipseCurves, PointF startPoint, PointF endPoint, bool clockDirection)
        {
            List<BezierCurve> resultCurves = new List<BezierCurve>();
            // Contains is read as the curve parameter of the point, from 0 at the curve start to 1
            // at its end, with -1 meaning the point is not on the curve.
            List<BezierCurve> orderedCurves = OrderCurves(ellipseCurves, startPoint, clockDirection);
            for (int i = 0; i < orderedCurves.Count; i++)
            {
                //确定开始点位置
                double step = orderedCurves[i].Contains(startPoint);
                if (step == -1d)//开始点不在曲线上
                {
                    continue;
                }
                // Starting at the curve that holds the start, any curve that does not hold the end
                // is taken whole. The curve where the end lies below 1 is split there and only its
                // first part is kept, while a curve ending exactly at the end point is taken
                // whole. If the end is never found, every remaining curve is returned.
                for (int j = i; j < orderedCurves.Count; j++)
                {
                    double step2 = orderedCurves[j].Contains(endPoint);
                    if (step2 == -1d)//结束点不在曲线上
                    {
                        resultCurves.Add(orderedCurves[j]);
                        continue;
                    }
                    if (step2 < 1d)
                    {
                        BezierCurve bc1, bc2;
                        orderedCurves[j].Insert(step2, out bc1, out bc2);
                        resultCurves.Add(bc1);
                        break;
                    }
                    else if (step2 == 1d)
                    {
                        resultCurves.Add(orderedCurves[j]);
                        break;
                    }
                }
                // The outer loop stops after the first curve holding the start has produced
                // curves, so later curves are not tried.
                if (resultCurves.Count > 0)
                {
                    break;//结束点在曲线内，或在曲线的终点上
                }
            }
            return resultCurves;
        }
        /// <summary>
        /// 按startPoint所在的位置，排列所有椭圆曲线，返回按startPoint所在的位置，排列所有椭圆曲线后的曲线列表
        /// </summary>
        private List<BezierCurve> OrderCurves(List<BezierCurve> ellipseCurves, PointF startPoint, bool clockDirection)
        {
            // This returns the curves rotated so that the first begins at startPoint and each one
            // follows on from the one before, in the requested direction. Only the first curve
            // holding the point is used, because of the break at the end of the loop, and if no
            // curve holds it the list is empty.
            List<BezierCurve> orderedCurves = new List<BezierCurve>();

            for (int i = 0; i < ellipseCurves.Count; i++)
            {
                //计算开始点处于哪条椭圆曲线、以及开始点是否是椭圆曲线的开始点、结束点
                double step1 = ellipseCurves[i].Contains(startPoint);
                if (step1 < 0) continue;
                if (step1 == 0)
                {
                    #region 在椭圆曲线的开始点确认曲线序列
                    // The start is at the beginning of curve i. For example, with four curves and
                    // i = 2 the clockwise order is 2,3,0,1, and otherwise it is 1,0,3,2, each
                    // passed through ReverseNodes, so the walk first goes back through the curve
                    // before i.
                    if (clockDirection)
                    {
                        for (int j = i; j < ellipseCurves.Count; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                        for (int j = 0; j < i; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            for (int j = ellipseCurves.Count - 1; j >= 0; j--)
                            {
                                orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                            }
                        }
                        else
                        {
                            for (int j = i - 1; j >= 0; j--)
                            {
                                orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                            }
                            for (int j = ellipseCurves.Count - 1; j >= i; j--)
                            {
                                orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                            }
                        }
                    }
                    #endregion
                }
                else if (step1 == 1d)
                {
                    #region 在椭圆曲线的结束点确认曲线序列
                    // The start is at the end of curve i, so the clockwise order begins with curve
                    // i+1 and ends with i, while the other direction begins with curve i reversed
                    // and wraps round to i+1.
                    if (clockDirection)
                    {
                        for (int j = i + 1; j < ellipseCurves.Count; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                        for (int j = 0; j < i + 1; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                    }
                    else
                    {
                        for (int j = i; j >= 0; j--)
                        {
                            orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                        }
                        for (int j = ellipseCurves.Count - 1; j > i; j--)
                        {
                            orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                        }
                    }
                    #endregion
                }
                else if (step1 > 0d && step1 < 1d)
                {
                    #region 在椭圆曲线的中间将开始点扩展椭圆曲线，并确认曲线序列
                    // The start splits curve i into b1, which ends at the start, and b2, which
                    // begins there. The caller's list is changed in place and grows by one curve,
                    // and then the ordering for a start at the end of curve i is used, with b1 at
                    // i.
                    BezierCurve b1, b2;
                    ellipseCurves[i].Insert(step1, out b1, out b2);
                    ellipseCurves[i] = b1;
                    ellipseCurves.Insert(i + 1, b2);
                    if (clockDirection)
                    {
                        for (int j = i + 1; j < ellipseCurves.Count; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                        for (int j = 0; j < i + 1; j++)
                        {
                            orderedCurves.Add(ellipseCurves[j]);
                        }
                    }
                    else
                    {
                        for (int j = i; j >= 0; j--)
                        {
                            orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                        }
                        for (int j = ellipseCurves.Count - 1; j > i; j--)
                        {
                            orderedCurves.Add(ellipseCurves[j].ReverseNodes());
                        }
                    }
                    #endregion
                }
                break;
            }
            return orderedCurves;
        }

        #endregion
    }
}

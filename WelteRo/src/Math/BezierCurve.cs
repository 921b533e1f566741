using System;
using System.Collections.Generic;
using System.Drawing;

namespace WelteRo
{
    /// <summary>
    /// 三次贝塞尔曲线：起点、两个控制点、终点
    /// </summary>
    public class BezierCurve : YHLine
    {
        public BezierCurve()
        {
        }

        public BezierCurve(PointF startPoint, PointF controlPoint1, PointF controlPoint2, PointF endPoint)
        {
            StartPoint = startPoint;
            ControlPoint1 = controlPoint1;
            ControlPoint2 = controlPoint2;
            EndPoint = endPoint;
        }

        public BezierCurve(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
            : this(new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3), new PointF(x4, y4))
        {
        }

        /// <summary>
        /// 第一个控制点
        /// </summary>
        public PointF ControlPoint1 { get; set; }
        /// <summary>
        /// 第二个控制点
        /// </summary>
        public PointF ControlPoint2 { get; set; }

        /// <summary>
        /// 曲线的弧长
        /// </summary>
        public override double Length
        {
            get { return ArcLength(StartPoint, ControlPoint1, ControlPoint2, EndPoint, 0); }
        }

        #region 曲线上的点
        /// <summary>
        /// 一维三次贝塞尔函数：四个坐标分量在参数t处的值
        /// </summary>
        public static double Bezier3(double p1, double p2, double p3, double p4, double t)
        {
            double s = 1 - t;
            return s * s * s * p1 + 3 * s * s * t * p2 + 3 * s * t * t * p3 + t * t * t * p4;
        }

        /// <summary>
        /// 曲线在参数t（0~1）处的点
        /// </summary>
        public static PointF Point(PointF p1, PointF p2, PointF p3, PointF p4, double t)
        {
            return new PointF((float)Bezier3(p1.X, p2.X, p3.X, p4.X, t), (float)Bezier3(p1.Y, p2.Y, p3.Y, p4.Y, t));
        }

        /// <summary>
        /// 按参数步长采样曲线：t = 0, step, 2step ... 与终点
        /// </summary>
        public List<PointF> Points(float step)
        {
            List<PointF> points = new List<PointF>();
            // The count is taken from the step rather than by summing floats, so 0.1 gives t = 0 ..
            // 0.9 and then the end point itself, eleven points.
            for (int i = 0; i * (double)step < 1 - 1e-6; i++)
            {
                points.Add(Point(StartPoint, ControlPoint1, ControlPoint2, EndPoint, i * (double)step));
            }
            points.Add(EndPoint);
            return points;
        }

        /// <summary>
        /// 取出曲线的四个点的坐标
        /// </summary>
        public void Points(ref float x1, ref float y1, ref float x2, ref float y2, ref float x3, ref float y3, ref float x4, ref float y4)
        {
            x1 = StartPoint.X;
            y1 = StartPoint.Y;
            x2 = ControlPoint1.X;
            y2 = ControlPoint1.Y;
            x3 = ControlPoint2.X;
            y3 = ControlPoint2.Y;
            x4 = EndPoint.X;
            y4 = EndPoint.Y;
        }

        /// <summary>
        /// 点在曲线上时返回它的参数（起点为0，终点为1），不在曲线上返回-1
        /// </summary>
        public double Contains(PointF point)
        {
            // The ends are matched first so that callers can compare with 0 and 1 exactly.
            if (YHMath.Distance(point, StartPoint) < 0.01) return 0d;
            if (YHMath.Distance(point, EndPoint) < 0.01) return 1d;

            double bestT = 0;
            double best = double.MaxValue;
            for (int i = 0; i <= 100; i++)
            {
                double d = YHMath.Distance(point, Point(StartPoint, ControlPoint1, ControlPoint2, EndPoint, i / 100d));
                if (d < best)
                {
                    best = d;
                    bestT = i / 100d;
                }
            }
            // Pattern search around the best sample, halving the step each round.
            for (double h = 0.01; h > 1e-9; h /= 2)
            {
                foreach (double t in new[] { Math.Max(0, bestT - h), Math.Min(1, bestT + h) })
                {
                    double d = YHMath.Distance(point, Point(StartPoint, ControlPoint1, ControlPoint2, EndPoint, t));
                    if (d < best)
                    {
                        best = d;
                        bestT = t;
                    }
                }
            }
            // A tolerance of 0.1% of the length covers the 0.552 quarter-ellipse approximation,
            // whose points stray up to about 0.03% of the radius from the true ellipse.
            return best <= 0.01 + Length * 0.001 ? bestT : -1d;
        }
        #endregion

        #region 分割与反向
        /// <summary>
        /// 用de Casteljau算法在参数t处把曲线分成两段，两段方向与原曲线相同
        /// </summary>
        public void Insert(double t, out BezierCurve curve1, out BezierCurve curve2)
        {
            PointF p01 = Lerp(StartPoint, ControlPoint1, t);
            PointF p12 = Lerp(ControlPoint1, ControlPoint2, t);
            PointF p23 = Lerp(ControlPoint2, EndPoint, t);
            PointF p012 = Lerp(p01, p12, t);
            PointF p123 = Lerp(p12, p23, t);
            PointF p0123 = Lerp(p012, p123, t);
            curve1 = new BezierCurve(StartPoint, p01, p012, p0123);
            curve2 = new BezierCurve(p0123, p123, p23, EndPoint);
        }

        /// <summary>
        /// 返回方向相反的同一条曲线
        /// </summary>
        public BezierCurve ReverseNodes()
        {
            return new BezierCurve(EndPoint, ControlPoint2, ControlPoint1, StartPoint);
        }
        #endregion

        private static PointF Lerp(PointF a, PointF b, double t)
        {
            return new PointF((float)(a.X + (b.X - a.X) * t), (float)(a.Y + (b.Y - a.Y) * t));
        }

        /// <summary>
        /// Arc length by halving until the control polygon and the chord agree; each piece then
        /// counts (chord + polygon) / 2, which is exact for a straight piece.
        /// </summary>
        private static double ArcLength(PointF p1, PointF p2, PointF p3, PointF p4, int depth)
        {
            double chord = YHMath.Distance(p1, p4);
            double polygon = YHMath.Distance(p1, p2) + YHMath.Distance(p2, p3) + YHMath.Distance(p3, p4);
            if (polygon - chord <= 0.0001 || depth >= 16)
            {
                return (chord + polygon) / 2;
            }
            BezierCurve c1, c2;
            new BezierCurve(p1, p2, p3, p4).Insert(0.5, out c1, out c2);
            return ArcLength(c1.StartPoint, c1.ControlPoint1, c1.ControlPoint2, c1.EndPoint, depth + 1)
                + ArcLength(c2.StartPoint, c2.ControlPoint1, c2.ControlPoint2, c2.EndPoint, depth + 1);
        }
    }
}

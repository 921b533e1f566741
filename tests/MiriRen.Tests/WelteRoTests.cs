/*
 * Checks the WelteRo library through xUnit facts that share no state, each building its own
 * controls, entries or shapes. The Windows Forms controls are driven through their protected
 * handlers, reached by reflection or a probe subclass, and then checked through the text, cursor,
 * scroll extent or pixels they produce. The HTML entity table is run through string replacement in
 * both directions, where the order of the entries decides the result. The geometry facts compare
 * YHMath, BezierCurve and DelaunayTriangulation2d results with figures worked by hand, using the
 * two Near helpers for tolerant comparisons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelteRo;
using WelteRo.LowPoly;
using WelteRo.Net;
using WelteRo.UIControls;
using Xunit;
using LPoint = WelteRo.LowPoly.Point;

namespace MiriRen.Tests
{
    /// <summary>
    /// WelteRo library: the controls and the HTML entity table (jobs N1-N6), then the geometry
    /// the add-in's line, corner and crossing jobs rest on.
    /// </summary>
    public class WelteRoTests
    {
        #region 控件与实体表
        [Fact]
        public void SearchTextbox_IconClickSearchesText()
        {
            using (var box = new SearchTextbox())
            {
                string searched = null;
                // The handler stores e.SearchText in a local variable so the assertion can read it
                // after the click.
                box.OnSearch += (s, e) => searched = e.SearchText;
                box.Text = "圆角";
                // Single() also asserts that the box has exactly one PictureBox child, the icon.
                var icon = box.Controls.OfType<PictureBox>().Single();
                // OnClick is protected, so reflection raises it directly; this needs no shown
                // window and no simulated mouse input.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(icon, new object[] { EventArgs.Empty });
                Assert.Equal("圆角", searched);
            }
        }

        [Fact]
        public void ListBoxEx_WidensToLongestItem()
        {
            // A 60 px width is far narrower than the 40-character line of W's, so the horizontal
            // extent has to grow to show it.
            using (var list = new ListBoxEx { Width = 60 })
            {
                list.Items.Add("a");
                list.Items.Add(new string('W', 40));
                // Creating the control and reading Handle makes the native window exist, so the
                // final Add runs on a live list box.
                list.CreateControl();
                var handle = list.Handle;
                list.Items.Add("b");
                Assert.True(list.HorizontalExtent > 100);
            }
        }

        [Fact]
        public void DataGridViewEx_NumbersRowsAndComparerSorts()
        {
            // Both grids get the same size, column and two rows, and each is painted to a 200 by
            // 100 bitmap so the two images compare directly.
            Func<DataGridView, Bitmap> render = grid =>
            {
                grid.Size = new Size(200, 100);
                grid.Columns.Add("c", "c");
                grid.Rows.Add("x");
                grid.Rows.Add("y");
                var bmp = new Bitmap(200, 100);
                grid.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 100));
                return bmp;
            };
            // Counts the pixels with brightness under 0.3 in x 0 to 29 and y 25 to 69, the strip
            // the test treats as the row headers beside the two rows; numbers drawn there add dark
            // pixels.
            Func<Bitmap, int> darkInRowHeaders = bmp =>
            {
                int n = 0;
                for (int x = 0; x < 30; x++)
                    for (int y = 25; y < 70; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) n++;
                return n;
            };
            using (var plain = new DataGridView())
            using (var numbered = new DataGridViewEx())
            {
                // The plain DataGridView is the baseline, and the numbered grid must show strictly
                // more dark pixels in that strip.
                Assert.True(darkInRowHeaders(render(numbered)) > darkInRowHeaders(render(plain)));
            }

            // One entry has a null Name; string.Concat skips null, so a descending order of c, b,
            // a, null produces "cba".
            var items = new List<HtmlEntity> { new HtmlEntity { Name = "b" }, new HtmlEntity(), new HtmlEntity { Name = "c" }, new HtmlEntity { Name = "a" } };
            var property = TypeDescriptor.GetProperties(typeof(HtmlEntity))["Name"];
            items.Sort(new ObjectPropertyCompare<HtmlEntity>(property, ListSortDirection.Descending));
            Assert.Equal("cba", string.Concat(items.Select(i => i.Name)));
            Assert.Null(items.Last().Name);
        }

        /// <summary>
        /// Makes the protected mouse handlers public so a press and a release can be simulated
        /// without a window.
        /// </summary>
        private class PictureBoxProbe : PictureBoxEX
        {
            public void Press(MouseButtons button) { OnMouseDown(new MouseEventArgs(button, 1, 0, 0, 0)); }
            public void Release(MouseButtons button) { OnMouseUp(new MouseEventArgs(button, 1, 0, 0, 0)); }
        }

        [Fact]
        public void PictureBoxEX_RightDragSamplesUntilRelease()
        {
            using (var box = new PictureBoxProbe())
            {
                box.Press(MouseButtons.Right);
                Assert.Equal(Cursors.Cross, box.Cursor);
                box.Release(MouseButtons.Right);
                Assert.Equal(Cursors.Default, box.Cursor);
            }
        }

        [Fact]
        public void HtmlEntity_EscapesMarkupWithAmpersandFirst()
        {
            string text = "<a title=\"it's\">&";
            // Applies the first five entries in list order. "&" must be replaced before "<", or
            // the "&" in an already written "&lt;" would turn into "&amp;lt;".
            foreach (var e in HtmlEntity.Entities.Take(5)) text = text.Replace(e.Char, e.Name);
            Assert.Equal("&lt;a title=&quot;it&apos;s&quot;&gt;&amp;", text);

            // Restoring numeric references runs the list backwards, so the ampersand comes last.
            text = "&#8226; caf&#233; &#38;#60;";
            // "&#38;#60;" becomes "&#60;" and stays literal, because by the time the ampersand
            // entry runs, the less-than entry has already been applied.
            foreach (var e in Enumerable.Reverse(HtmlEntity.Entities)) text = text.Replace(e.Number10, e.Char);
            Assert.Equal("• café &#60;", text);
        }
        #endregion

        #region 几何
        private static void Near(double expected, double actual, double tolerance = 0.01)
        {
            // Absolute difference with a default tolerance of 0.01; the failure message shows both
            // values.
            Assert.True(Math.Abs(expected - actual) <= tolerance, "expected " + expected + ", got " + actual);
        }

        private static void Near(PointF expected, PointF actual)
        {
            // Points match when their Euclidean distance is under 0.001.
            Assert.True(YHMath.Distance(expected, actual) < 0.001, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void BezierLength_IsArcLength()
        {
            // All four control points lie on y = 4/3·x, so the curve is the straight line from the
            // origin to (30, 40), of length √(900 + 1600) = 50.
            Near(50, new BezierCurve(0, 0, 6, 8, 24, 32, 30, 40).Length, 1e-6);
            // Quarter circle of radius 100 with the 0.5523 handle constant: length π/2·100.
            var quarter = new BezierCurve(100, 0, 100, 55.23f, 55.23f, 100, 0, 100);
            // Math.PI * 50 ≈ 157.08; the 0.05 tolerance covers how far the cubic strays from a
            // true circle.
            Near(Math.PI * 50, quarter.Length, 0.05);
        }

        [Fact]
        public void BezierInsert_SplitsByDeCasteljau()
        {
            var curve = new BezierCurve(0, 0, 0, 100, 100, 100, 100, 0);
            BezierCurve c1, c2;
            curve.Insert(0.5, out c1, out c2);
            // At t = 0.5 the split point is (P0 + 3P1 + 3P2 + P3)/8, which gives x = (0 + 0 + 300
            // + 100)/8 = 50 and y = (0 + 300 + 300 + 0)/8 = 75.
            Assert.Equal(new PointF(50, 75), c1.EndPoint);
            Assert.Equal(c1.EndPoint, c2.StartPoint);
            // The curve is symmetric about x = 50, so each half has half the length.
            Near(curve.Length / 2, c1.Length);
            Near(curve.Length / 2, c2.Length);
            // Contains maps a point on the curve back to its parameter, so the point sampled at t
            // = 0.25 must give back 0.25.
            Near(0.25, c1.Contains(BezierCurve.Point(c1.StartPoint, c1.ControlPoint1, c1.ControlPoint2, c1.EndPoint, 0.25)), 1e-4);
            // (50, 50) lies below the arch, whose peak is at 75, so it is not on the curve and the
            // result is -1.
            Assert.Equal(-1d, curve.Contains(new PointF(50, 50)));
            // A step of 0.1 gives t = 0, 0.1, …, 1, which is 11 points with both ends included.
            Assert.Equal(11, curve.Points(0.1f).Count);
        }

        [Fact]
        public void CrossPoints_OfSegmentsAndCurves()
        {
            var a = new SegmentLine(0, 0, 10, 10);
            var b = new SegmentLine(0, 10, 10, 0);
            Near(new PointF(5, 5), YHMath.CalculateCrossPoint(a, b).Single());
            // Lies on the same line as b but stops at (2, 8), before it reaches a.
            var shortB = new SegmentLine(0, 10, 2, 8);
            Assert.False(YHMath.IsLineIntersect2(a, shortB));
            Assert.Empty(YHMath.CalculateCrossPoint(a, shortB, false));
            // With true, the crossing of the extended lines at (5, 5) is returned.
            Near(new PointF(5, 5), YHMath.CalculateCrossPoint(a, shortB, true).Single());

            // The arch peaks at y = 75; the line y = 50 meets it twice, symmetrically.
            var arch = new BezierCurve(0, 0, 0, 100, 100, 100, 100, 0);
            // The line runs past both ends of the arch, and sorting by X makes hits[0] the left
            // crossing.
            var hits = YHMath.CalculateCrossPoint(new SegmentLine(-10, 50, 110, 50), arch).OrderBy(p => p.X).ToList();
            Assert.Equal(2, hits.Count);
            Near(50, hits[0].Y);
            Near(100, hits[0].X + hits[1].X);

            // Curves that only share their start point do not cross; a flat curve through the arch
            // crosses it twice.
            var down = new BezierCurve(0, 0, 0, -100, 100, -100, 100, 0);
            var crossings = YHMath.CalculateCrossPoint(new List<BezierCurve> { down, new BezierCurve(0, 0, 0, 100, 100, 100, 100, 80) });
            Assert.Empty(crossings);
            crossings = YHMath.CalculateCrossPoint(new List<BezierCurve> { arch, new BezierCurve(0, 50, 30, 50, 70, 50, 100, 50) });
            Assert.Equal(2, crossings.Count);
            // Every control point of the flat curve has y = 50, so its crossings lie on y = 50.
            Assert.All(crossings, p => Near(50, p.Y, 0.05));
        }

        [Fact]
        public void RoundCorner_ArcIsTangentCircle()
        {
            // Right-angle corner at (100, 0): in from the left, out downwards (a right turn on the
            // slide, Y down).
            PointF prev = new PointF(0, 0), corner = new PointF(100, 0), next = new PointF(100, 100);
            Assert.Equal(9, YHMath.Direction(prev, corner, corner, next));
            // Going in +x with Y pointing down, a point 10 to the left of prev lies at y = -10.
            Near(new PointF(0, -10), YHMath.GetPoint(prev, corner, prev, 10, "left"));

            // With radius 20, the arc starts 20 back along the incoming side at (80, 0) and ends
            // 20 along the outgoing side at (100, 20).
            var arc = YHMath.FindArcRelativePoints(corner, new Vector(corner, prev), new Vector(corner, next), 20);
            Near(new PointF(80, 0), arc[0]);
            Near(new PointF(100, 20), arc[3]);
            // The circle of radius 20 that touches both sides has its centre 20 in from each side.
            var centre = new PointF(80, 20);
            var mid = BezierCurve.Point(arc[0], arc[1], arc[2], arc[3], 0.5);
            Near(20, YHMath.Distance(centre, mid), 0.02);

            // The same corner as path pieces a (back from the corner) and b (on from it).
            YHLine newLine;
            double p1, p2, p3;
            var points = YHMath.FindArcRelativePoints(new SegmentLine(corner, prev), new SegmentLine(corner, next), 20, out newLine, out p1, out p2, out p3);
            for (int i = 0; i < 4; i++) Near(arc[i], points[i]);
            // p2 and p3 are 0.2, the 20 pt radius over each 100 pt piece.
            Near(0.2, p2, 1e-6);
            Near(0.2, p3, 1e-6);
            // A radius the second piece cannot hold asks for the piece after it.
            var back = new SegmentLine(corner, prev);
            // This piece is only 10 long, shorter than the radius of 20.
            points = YHMath.FindArcRelativePoints(back, new SegmentLine(corner, new PointF(100, 10)), 20, out newLine, out p1, out p2, out p3);
            Assert.Empty(points);
            Assert.Same(back, newLine);

            // The join between two offset sides is the arc of radius width around the corner.
            var join = YHMath.Arc(new PointF(0, -10), new PointF(100, -10), new PointF(110, 0), new PointF(110, 100), 10);
            Near(new PointF(100, -10), join.StartPoint);
            Near(new PointF(110, 0), join.EndPoint);
            Near(10, YHMath.Distance(corner, BezierCurve.Point(join.StartPoint, join.ControlPoint1, join.ControlPoint2, join.EndPoint, 0.5)), 0.02);
        }

        [Fact]
        public void Delaunay_EmptyCircumcircles()
        {
            var square = new List<LPoint> { new LPoint(0, 0, 0), new LPoint(100, 0, 0), new LPoint(100, 100, 0), new LPoint(0, 100, 0) };
            // Four corners of a square give two triangles.
            Assert.Equal(2, new DelaunayTriangulation2d().Triangulate(square).Count);

            // The fixed seed makes the 30 random points the same on every run.
            var rnd = new Random(7);
            var points = Enumerable.Range(0, 30).Select(i => new LPoint(rnd.Next(500), rnd.Next(300), 0)).ToList();
            var triangles = new DelaunayTriangulation2d().Triangulate(points);
            Assert.NotEmpty(triangles);
            foreach (var t in triangles)
            {
                PointF v1 = new PointF((float)t.Vertex1.X, (float)t.Vertex1.Y);
                PointF v2 = new PointF((float)t.Vertex2.X, (float)t.Vertex2.Y);
                PointF v3 = new PointF((float)t.Vertex3.X, (float)t.Vertex3.Y);
                double a, b, c, a1, b1, c1;
                // The circumcentre is where the perpendicular bisectors of v1v2 and v1v3 meet, and
                // the radius is its distance to v1.
                YHMath.MidPerpendicularLine(v1, v2, out a, out b, out c);
                YHMath.MidPerpendicularLine(v1, v3, out a1, out b1, out c1);
                PointF centre = YHMath.SolveLinearEquation(a, b, c, a1, b1, c1);
                double r = YHMath.Distance(centre, v1);
                // No input point may lie inside any circumcircle; the 0.01 slack lets the
                // triangle's own vertices, which lie on the circle, pass.
                Assert.All(points, p => Assert.True(YHMath.Distance(centre.X, centre.Y, p.X, p.Y) > r - 0.01));
            }
        }
        #endregion
    }
}

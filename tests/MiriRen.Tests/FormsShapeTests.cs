/*
 * Exercises the shape-editing dialogs against a live slide. The constructor builds one TestHost
 * per test and keeps its application and slide. Each test adds rectangles, polylines or ovals,
 * selects them where the dialog reads the selection, sets numeric and option controls by name and
 * presses the dialog's button. Passing cases check the resulting positions, sizes, colours, node
 * counts or saved settings against worked values. Refusing cases check the message or info label,
 * and most also check that the slide was left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.UI;
using MiriRen.UI.SubForm;
using MiriRen.UI.Tools;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using WelteRo.Win;
using Xunit;
using static MiriRen.Tests.TestHost;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.Tests
{
    /// <summary>
    /// The position, node, line and shape dialogs: each opened on shapes made here, its inputs
    /// set, its button pressed, and the shapes checked.
    /// </summary>
    public class FormsShapeTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so these fields give each test
        /// its own host, application and slide.
        /// </summary>
        private readonly TestHost h;
        private readonly Application app;
        private readonly Slide slide;

        public FormsShapeTests()
        {
            h = new TestHost();
            app = h.App;
            slide = h.Slide;
        }

        #region FrmDisplayShape

        /// <summary>
        /// Builds the dialog from three parallel lists with one entry per sample: distances[i] is
        /// the path length up to points[i], and degrees[i] is the angle there. The last two lists
        /// carry each shape's current top-left corner and rotation.
        /// </summary>
        private FrmDisplayShape DisplayShapeForm(List<Shape> shapes)
        {
            // A straight path from (0, 100) to (200, 100), sampled every point, as
            // DistributeIncreasingSteps hands it over.
            List<float> distances = new List<float>();
            List<PointF> points = new List<PointF>();
            List<float> degrees = new List<float>();
            // 201 samples for i = 0 to 200, so each distance equals its x and the path is 200
            // long.
            for (int i = 0; i <= 200; i++)
            {
                distances.Add(i);
                points.Add(new PointF(i, 100));
                degrees.Add(0);
            }
            return new FrmDisplayShape(app, false, shapes, distances, points, degrees,
                shapes.Select(s => new PointF(s.Left, s.Top)).ToList(), shapes.Select(s => s.Rotation).ToList());
        }

        [Fact]
        public void DisplayShape_PlacesShapesWithIncreasingSteps()
        {
            List<Shape> shapes = new List<Shape> { h.Rect(300, 300, 10, 10), h.Rect(300, 300, 10, 10), h.Rect(300, 300, 10, 10) };
            using (FrmDisplayShape form = DisplayShapeForm(shapes))
            {
                form.Show();
                // A step of 50 that grows by 10 each time gives gaps of 50 and then 60. The
                // centres therefore fall at 0, 50 and 110 along the path, which on this path are
                // also their x values.
                Get<NumericUpDown>(form, "numStep").Value = 50;
                Get<NumericUpDown>(form, "numIncrease").Value = 10;
                Click(form, "btnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(new[] { 0f, 50f, 110f }, shapes.Select(s => (float)Math.Round(CenterX(s))).ToArray());
            // Every sample point lies on y = 100, so every centre does too.
            Assert.All(shapes, s => Assert.Equal(100, CenterY(s), 1));
        }

        [Fact]
        public void DisplayShape_StartBeyondPathLeavesShapes()
        {
            Shape shape = h.Rect(300, 300, 10, 10);
            using (FrmDisplayShape form = DisplayShapeForm(new List<Shape> { shape }))
            {
                form.Show();
                // 300 is past the 200-long path, so the form reports this in lblInfo as soon as
                // the value changes, with no click needed.
                Get<NumericUpDown>(form, "numStart").Value = 300;
                Assert.Equal("起始距离超出路径长度", Get<Label>(form, "lblInfo").Text);
            }
            // It stays where the first preview (start 0) put it.
            Assert.Equal(0, CenterX(shape), 1);
        }

        #endregion

        #region NoiseTool

        [Fact]
        public void NoiseTool_OffsetsWithinRangeAndRestores()
        {
            Shape[] shapes = { h.Rect(100, 100, 10, 10), h.Rect(200, 100, 10, 10), h.Rect(300, 100, 10, 10) };
            // The shapes are selected first because NoiseTool takes the window's selection when it
            // is constructed.
            h.Select(shapes);
            using (NoiseTool form = new NoiseTool(app.ActiveWindow.Selection))
            {
                form.Show();
                Get<NumericUpDown>(form, "numRangeX").Value = 5;
                Get<NumericUpDown>(form, "numRangeY").Value = 0;
                Click(form, "btnApply");
                for (int i = 0; i < shapes.Length; i++)
                {
                    // Each left may move at most 5 either way from 100, 200 or 300. With the Y
                    // range at 0, every top must stay at 100.
                    Assert.InRange(shapes[i].Left, 100 * (i + 1) - 5, 100 * (i + 1) + 5);
                    Assert.Equal(100, shapes[i].Top, 3);
                }
                // Restore is clicked while the form is still open. Afterwards each left must be
                // exactly its original value.
                Click(form, "btnRestore");
            }
            Assert.Equal(new[] { 100f, 200f, 300f }, shapes.Select(s => s.Left).ToArray());
        }

        [Fact]
        public void NoiseTool_ZeroRangeIsRefused()
        {
            Shape shape = h.Rect(100, 100, 10, 10);
            h.Select(shape);
            using (NoiseTool form = new NoiseTool(app.ActiveWindow.Selection))
            {
                form.Show();
                Get<NumericUpDown>(form, "numRangeX").Value = 0;
                Get<NumericUpDown>(form, "numRangeY").Value = 0;
                // Messages collects the texts shown during the click. Exactly one prompt is
                // expected, and the shape must not move.
                Assert.Equal(new[] { "请设置偏移范围" }, TestHost.Messages(() => Click(form, "btnApply")));
            }
            Assert.Equal(100, shape.Left);
        }

        #endregion

        #region FrmCircularArray

        [Fact]
        public void CircularArray_CopiesAroundCircle()
        {
            Shape source = h.Rect(100, 100, 20, 20);
            h.Select(source);
            using (FrmCircularArray form = new FrmCircularArray())
            {
                form.Show();
                // Four items in all, counting the source, means three copies at 90° steps.
                Get<NumericUpDown>(form, "numCount").Value = 4;
                Get<NumericUpDown>(form, "numRadius").Value = 50;
                Click(form, "btnOK");
            }
            // The source sits at 270°, so the centre is 50 below it at (110, 160).
            Assert.Equal(4, slide.Shapes.Count);
            Shape[] copies = { slide.Shapes[2], slide.Shapes[3], slide.Shapes[4] };
            // Starting from the source at the top, the copies go right to (160,160), down to
            // (110,210) and left to (60,160). They are turned 90°, 180° and 270° to match.
            Assert.Equal(new[] { 160f, 110f, 60f }, copies.Select(s => (float)Math.Round(CenterX(s))).ToArray());
            Assert.Equal(new[] { 160f, 210f, 160f }, copies.Select(s => (float)Math.Round(CenterY(s))).ToArray());
            Assert.Equal(new[] { 90f, 180f, 270f }, copies.Select(s => (float)Math.Round(s.Rotation)).ToArray());
        }

        [Fact]
        public void CircularArray_NothingSelectedIsRefused()
        {
            h.Rect(100, 100, 20, 20);
            using (FrmCircularArray form = new FrmCircularArray())
            {
                form.Show();
                Assert.Equal(new[] { "请选择一个形状" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            // The rectangle exists but is not selected, so no copy is made.
            Assert.Equal(1, slide.Shapes.Count);
        }

        #endregion

        #region FrmShapeTween

        [Fact]
        public void ShapeTween_AddsIntermediateShape()
        {
            Shape from = h.Rect(0, 0, 20, 20);
            Shape to = h.Rect(100, 0, 40, 40);
            from.Fill.ForeColor.RGB = 0x0000FF;
            to.Fill.ForeColor.RGB = 0xFF0000;
            h.Select(from, to);
            using (FrmShapeTween form = new FrmShapeTween())
            {
                form.Show();
                // One intermediate shape puts the tween halfway, at t = 0.5.
                Get<NumericUpDown>(form, "numCount").Value = 1;
                Click(form, "btnOK");
            }
            Assert.Equal(3, slide.Shapes.Count);
            Shape tween = slide.Shapes[3];
            // The tween is the third shape on the slide. Its left is (0 + 100) / 2 = 50 and its
            // width is (20 + 40) / 2 = 30.
            Assert.Equal(50, tween.Left, 1);
            Assert.Equal(30, tween.Width, 1);
            // Each byte is averaged between 0x0000FF and 0xFF0000: (0xFF + 0) / 2 rounds to 0x80
            // in the low and high bytes, and the middle byte stays 0, giving 0x800080.
            Assert.Equal(0x800080, tween.Fill.ForeColor.RGB);
        }

        [Fact]
        public void ShapeTween_OneShapeIsRefused()
        {
            h.Select(h.Rect(0, 0, 20, 20));
            using (FrmShapeTween form = new FrmShapeTween())
            {
                form.Show();
                Assert.Equal(new[] { "请选择两个形状" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            Assert.Equal(1, slide.Shapes.Count);
        }

        #endregion

        #region FrmDeleteNodes / FrmDeleteNodesCount

        [Fact]
        public void DeleteNodes_DeletesLastNodes()
        {
            // Five nodes; deleting the last two leaves (0,0), (50,0) and (100,0).
            Shape line = h.Polyline(0, 0, 50, 0, 100, 0, 100, 50, 100, 100);
            h.Select(line);
            using (FrmDeleteNodes form = new FrmDeleteNodes())
            {
                form.Show();
                Get<NumericUpDown>(form, "numCount").Value = 2;
                Get<RadioButton>(form, "rbLast").Checked = true;
                Click(form, "btnOK");
            }
            Assert.Equal(3, line.Nodes.Count);
        }

        [Fact]
        public void DeleteNodes_NothingSelectedIsRefused()
        {
            using (FrmDeleteNodes form = new FrmDeleteNodes())
            {
                form.Show();
                Assert.Equal(new[] { "请选择一系列矢量形状" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
        }

        [Fact]
        public void DeleteNodesCount_RemovesNodesOnStraightLine()
        {
            h.Select(h.Polyline(0, 0, 50, 0, 100, 0, 100, 100));
            RibbonCallback callback = RibbonCallback.CreateInstance(app);
            // The private instance method DeleteNodes is found by reflection and bound to this
            // callback as the five-argument delegate the form takes. The form therefore drives the
            // add-in's own node removal.
            MethodInfo method = typeof(RibbonCallback).GetMethod("DeleteNodes", BindingFlags.NonPublic | BindingFlags.Instance);
            var deleteNodes = (Action<double, bool, double, double, string>)Delegate.CreateDelegate(
                typeof(Action<double, bool, double, double, string>), callback, method);
            using (FrmDeleteNodesCount form = new FrmDeleteNodesCount(deleteNodes))
            {
                form.Show();
                // With the distance box cleared, the node (50,0) on the straight run from (0,0) to
                // (100,0) is the one removed. That leaves three nodes on the same single shape,
                // and the message reports one deletion.
                Get<CheckBox>(form, "cbDistance").Checked = false;
                Assert.Equal(new[] { "完成！ 共删除 1 个顶点" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            Assert.Equal(1, slide.Shapes.Count);
            Assert.Equal(3, slide.Shapes[1].Nodes.Count);
        }

        [Fact]
        public void DeleteNodesCount_ZeroAccuracyIsRefused()
        {
            bool called = false;
            // The lambda only records that it was called. called staying false shows the zero
            // accuracy was rejected before the action ran.
            using (FrmDeleteNodesCount form = new FrmDeleteNodesCount((a, b, c, d, e) => called = true))
            {
                form.Show();
                Get<NumericUpDown>(form, "numAccuracy").Value = 0;
                Assert.Equal(new[] { "角度精度必须大于 0" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            Assert.False(called);
        }

        #endregion

        #region FrmSplitLineEquality

        [Fact]
        public void SplitLineEquality_SavesCount()
        {
            // The count is a persisted setting. The old value is kept here, and in the finally
            // block it is written back and saved.
            int saved = CustomSettings.Default.SplitLineEqualityCount;
            try
            {
                Shape line = h.Polyline(0, 0, 100, 0);
                using (FrmSplitLineEquality form = new FrmSplitLineEquality(new List<Shape> { line }))
                {
                    form.Show();
                    Get<NumericUpDown>(form, "numCount").Value = 4;
                    Assert.Contains("25.0", Get<Label>(form, "lblInfo").Text);
                    Click(form, "btnOK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal(4, CustomSettings.Default.SplitLineEqualityCount);
            }
            finally
            {
                CustomSettings.Default.SplitLineEqualityCount = saved;
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void SplitLineEquality_OnePieceIsRefused()
        {
            int saved = CustomSettings.Default.SplitLineEqualityCount;
            using (FrmSplitLineEquality form = new FrmSplitLineEquality(new List<Shape> { h.Polyline(0, 0, 100, 0) }))
            {
                form.Show();
                Get<NumericUpDown>(form, "numCount").Value = 1;
                // A count of 1 yields one message, and the dialog does not close with OK.
                Assert.Equal(new[] { "等分数至少为 2" }, TestHost.Messages(() => Click(form, "btnOK")));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
            }
            // The persisted count is left at its earlier value.
            Assert.Equal(saved, CustomSettings.Default.SplitLineEqualityCount);
        }

        #endregion

        #region FrmRegularPolygon

        [Fact]
        public void RegularPolygon_AddsHexagonAtSlideCentre()
        {
            using (FrmRegularPolygon form = new FrmRegularPolygon())
            {
                form.Show();
                // Radius 50 runs from centre to vertex. Two opposite vertices 100 apart give the
                // width, and 2 · 50 · sin 60° ≈ 86.6 gives the height of this flat-topped hexagon.
                Get<NumericUpDown>(form, "numSides").Value = 6;
                Get<NumericUpDown>(form, "numRadius").Value = 50;
                Click(form, "btnOK");
            }
            Assert.Equal(1, slide.Shapes.Count);
            Shape hexagon = slide.Shapes[1];
            Assert.Equal(100, hexagon.Width, 1);
            Assert.Equal(86.6, hexagon.Height, 1);
            // The hexagon is centred at (480, 270), the middle of the slide the host opens.
            Assert.Equal(480, CenterX(hexagon), 1);
            Assert.Equal(270, CenterY(hexagon), 1);
        }

        [Fact]
        public void RegularPolygon_ZeroRadiusIsRefused()
        {
            using (FrmRegularPolygon form = new FrmRegularPolygon())
            {
                form.Show();
                Get<NumericUpDown>(form, "numRadius").Value = 0;
                Assert.Equal(new[] { "半径必须大于 0" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            // No shape is added when the radius is refused.
            Assert.Equal(0, slide.Shapes.Count);
        }

        #endregion

        #region FrmAddCenterCircle

        [Fact]
        public void AddCenterCircle_PreviewsCirclesAtCentres()
        {
            Shape a = h.Rect(100, 100, 40, 20);
            Shape b = h.Rect(300, 200, 60, 60);
            h.Select(a, b);
            // Two rectangles are selected before the form is built, so it previews one circle for
            // each.
            using (FrmAddCenterCircle form = new FrmAddCenterCircle(app))
            {
                form.Show();
                Get<NumericUpDown>(form, "numDiameter").Value = 20;
                // After OK the previews stay on the slide: two rectangles plus two circles make
                // four shapes.
                Click(form, "btnOK");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(2, form.PreviewShapes.Count);
                Assert.Equal(4, slide.Shapes.Count);
                // Preview [1] is compared with b's centre (330, 230), so the second preview
                // belongs to the second selected shape. Its width equals the diameter, 20.
                Shape circle = form.PreviewShapes[1];
                Assert.Equal(20, circle.Width, 1);
                Assert.Equal(CenterX(b), CenterX(circle), 1);
                Assert.Equal(CenterY(b), CenterY(circle), 1);
            }
        }

        [Fact]
        public void AddCenterCircle_NothingSelectedAddsNothing()
        {
            h.Rect(100, 100, 40, 20);
            using (FrmAddCenterCircle form = new FrmAddCenterCircle(app))
            {
                form.Show();
                // The message appears on Show, before any click, and nothing is previewed or
                // added.
                Assert.Equal("请先选择形状", Get<Label>(form, "lblInfo").Text);
                Assert.Empty(form.PreviewShapes);
            }
            Assert.Equal(1, slide.Shapes.Count);
        }

        #endregion

        #region FrmSuperGradient

        [Fact]
        public void SuperGradient_ColoursByFormula()
        {
            Shape[] shapes = { h.Rect(0, 0, 10, 10), h.Rect(20, 0, 10, 10), h.Rect(40, 0, 10, 10) };
            h.Select(shapes);
            using (FrmSuperGradient form = new FrmSuperGradient())
            {
                form.Show();
                // The start and end colours are taken from the two buttons' BackColor.
                Get<Button>(form, "btnStartColor").BackColor = Color.Red;
                Get<Button>(form, "btnEndColor").BackColor = Color.Blue;
                Get<TextBox>(form, "tbFormula").Text = "$*$";
                // With $ at 0, 0.5 and 1 for the three shapes, "$*$" gives 0, 0.25 and 1. RGB is
                // stored as R + G·256 + B·65536, so red is 0x0000FF and blue is 0xFF0000. At 0.25,
                // red falls to 255 · 0.75 = 191.25, rounded to 191, and blue rises to 63.75,
                // rounded to 64.
                Click(form, "btnApply");
            }
            // The middle shape gets 0.5 * 0.5 = 0.25 of the way from red to blue.
            Assert.Equal(new[] { 0x0000FF, 191 + 64 * 65536, 0xFF0000 }, shapes.Select(s => s.Fill.ForeColor.RGB).ToArray());
        }

        [Fact]
        public void SuperGradient_OneShapeIsRefused()
        {
            Shape shape = h.Rect(0, 0, 10, 10);
            shape.Fill.ForeColor.RGB = 0x00FF00;
            h.Select(shape);
            using (FrmSuperGradient form = new FrmSuperGradient())
            {
                form.Show();
                Assert.Equal(new[] { "请至少选择两个形状" }, TestHost.Messages(() => Click(form, "btnApply")));
            }
            // The refused shape keeps the fill set before.
            Assert.Equal(0x00FF00, shape.Fill.ForeColor.RGB);
        }

        #endregion

        #region FrmOffsetLine

        [Fact]
        public void OffsetLine_DrawsParallelLines()
        {
            Shape line = h.Polyline(0, 100, 200, 100);
            // The form is given the line directly instead of reading the selection.
            using (FrmOffsetLine form = new FrmOffsetLine(app, line))
            {
                form.Show();
                Get<NumericUpDown>(form, "numDistance").Value = 10;
                Get<RadioButton>(form, "rbBoth").Checked = true;
                Click(form, "btnOK");
                // Both sides at distance 10 from y = 100 put the marks' tops at 90 and 110. Each
                // mark is 200 wide, as long as the line.
                Assert.Equal(2, form.marks.Count);
                Assert.Equal(new[] { 90f, 110f }, form.marks.Select(m => (float)Math.Round(m.Top)).OrderBy(t => t).ToArray());
                Assert.All(form.marks, m => Assert.Equal(200, m.Width, 1));
            }
            // The marks remain after the form is disposed: the line plus two marks.
            Assert.Equal(3, slide.Shapes.Count);
        }

        [Fact]
        public void OffsetLine_ZeroDistanceDrawsNothing()
        {
            Shape line = h.Polyline(0, 100, 200, 100);
            using (FrmOffsetLine form = new FrmOffsetLine(app, line))
            {
                form.Show();
                Get<NumericUpDown>(form, "numDistance").Value = 0;
                // Zero is reported in lblInfo as soon as the value changes, and no marks are
                // drawn.
                Assert.Equal("偏移距离必须大于 0", Get<Label>(form, "lblInfo").Text);
                Assert.Empty(form.marks);
            }
            Assert.Equal(1, slide.Shapes.Count);
        }

        #endregion
    }
}

/*
 * Drives the add-in's PowerPoint dialogs the way a user would. Shapes are built through a TestHost
 * and selected, the form is shown, its controls are found by name with Get and set, and its
 * buttons are clicked. The results are then compared as "x,y" strings rounded to one decimal.
 * Messages raised during a step are collected with TestHost.Messages, so that refusals and
 * confirmations can be asserted. Several dialogs take their starting values from
 * CustomSettings.Default, so those tests write the settings before they build the form. Shapes are
 * found by their 1-based position in the slide's Shapes collection, so the order in which a test
 * creates shapes matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.Core.UI;
using MiriRen.UI;
using MiriRen.UI.ShapePages;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// The actions of the dialogs of the first commit (node info and marks, first node, node skewing, adding
    /// nodes, round corners, dot grids, spiral, lines between shapes, options): each dialog made as its caller
    /// makes it, on shapes made here, its inputs set, its button pressed and the slide checked.
    /// </summary>
    public class DialogActionTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so every test gets its own
        /// TestHost.
        /// </summary>
        private readonly TestHost h = new TestHost();

        /// <summary>A curve (0,0) to (100,0) bulging upwards, then straight lines through the points given.</summary>
        private Shape CurveThenLines(params float[] xy)
        {
            FreeformBuilder builder = h.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, 0, 0);
            // The Bézier has control points (30,-30) and (70,-30). Slide y grows downwards, so a
            // negative y lies above the line y = 0.
            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 30, -30, 70, -30, 100, 0);
            // The floats are read in x,y pairs. An odd count would read past the end of the array.
            for (int i = 0; i < xy.Length; i += 2)
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, xy[i], xy[i + 1]);
            return builder.ConvertToShape();
        }

        private static string Centre(Shape s)
        {
            // The centre is Left + Width / 2 and Top + Height / 2. The format "0.#" rounds to one
            // decimal and drops a trailing zero, so 100.0 gives "100" and 133.33 gives "133.3".
            return string.Format("{0:0.#},{1:0.#}", s.Left + s.Width / 2, s.Top + s.Height / 2);
        }

        /// <summary>Raises a control's event as a user's click would (check boxes, link labels, labels).</summary>
        private static void Raise(Control control, string method, EventArgs args)
        {
            // The protected On* method is looked up by the exact runtime type of args. The
            // arguments must therefore be the type the method declares, such as EventArgs for
            // OnClick or LinkLabelLinkClickedEventArgs for OnLinkClicked. If not, GetMethod
            // returns null and the Invoke call fails.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        #region FrmNodesInfo

        [Fact]
        public void NodesInfo_MarksVerticesResizesAndClearsMarks()
        {
            Shape triangle = h.Polyline(100, 100, 200, 100, 150, 200, 100, 100);
            h.Select(triangle);
            List<Shape> marks = new List<Shape>();
            // The caller's list is handed to the form, which fills and empties it. This lets the
            // test see the mark shapes themselves.
            using (FrmNodesInfo form = new FrmNodesInfo(marks))
            {
                form.Show();
                Get<NumericUpDown>(form, "numMarkShapeWidth").Value = 10;
                Click(form, "btnMark");
                // There are four nodes but only three marks, because the closing node repeats the
                // first one and gets no mark of its own.
                Assert.Equal(new[] { "1", "2", "3" }, marks.Select(m => m.TextFrame2.TextRange.Text).ToArray());
                Assert.Equal(new[] { "100,100", "200,100", "150,200" }, marks.Select(Centre).ToArray());

                // Changing the width resizes the existing marks in place and keeps each one
                // centred on its vertex, as marks[1] shows by staying at 200,100.
                Get<NumericUpDown>(form, "numMarkShapeWidth").Value = 20;
                Assert.All(marks, m => Assert.Equal(20, m.Width, 1));
                Assert.Equal("200,100", Centre(marks[1]));

                Click(form, "btnClearMark");
            }
            Assert.Empty(marks);
            // After the clear, the caller's list is empty and only the original triangle is left
            // on the slide.
            Assert.Same(triangle, h.Shapes.Cast<Shape>().Single());
        }

        [Fact]
        public void NodesInfo_MarksEveryCornerOfAutoShape()
        {
            h.Select(h.Rect(100, 100, 80, 40));
            List<Shape> marks = new List<Shape>();
            using (FrmNodesInfo form = new FrmNodesInfo(marks))
            {
                form.Show();
                Click(form, "btnMark");
            }
            // The rectangle is an AutoShape, not a freeform, yet its four corners are still marked
            // clockwise from the top-left.
            Assert.Equal(new[] { "100,100", "180,100", "180,140", "100,140" }, marks.Select(Centre).ToArray());
            // No copy of the rectangle is left beside the marks.
            Assert.Equal(marks.Count + 1, h.Shapes.Count);
        }

        [Fact]
        public void NodesInfo_ConnectsCurveHandlesInGroup()
        {
            Shape curve = CurveThenLines();
            h.Select(curve);
            using (FrmNodesInfo form = new FrmNodesInfo(new List<Shape>()))
            {
                form.Show();
                Click(form, "btnConnectControlPoints");
            }
            // The group is the second shape on the slide, right after the curve.
            Shape group = h.Shapes[2];
            Assert.Equal("控制柄标记组", group.Name);
            List<Shape> items = group.GroupItems.Cast<Shape>().ToList();
            // The two handle markers are listed in this order. Each has a line shape beside it in
            // the group.
            Assert.Equal(new[] { "70,-30", "30,-30" }, items.Where(s => s.Type == MsoShapeType.msoAutoShape).Select(Centre).ToArray());
            Assert.Equal(2, items.Count(s => s.Type == MsoShapeType.msoLine));
        }

        [Fact]
        public void NodesInfo_NotVectorShapeCannotBeMarked()
        {
            h.Select(h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20));
            using (FrmNodesInfo form = new FrmNodesInfo(new List<Shape>()))
            {
                form.Show();
                // The label reports the missing vector shape as soon as the form is shown.
                // Clicking Mark then gives a message and adds nothing.
                Assert.Equal("没有选择矢量形状！ 请选择一个矢量形状", Get<Label>(form, "lbShapeName").Text);
                Assert.Equal(new[] { "请选择矢量形状后进行此操作" }, TestHost.Messages(() => Click(form, "btnMark")));
            }
            Assert.Equal(1, h.Shapes.Count);
        }

        #endregion

        #region FrmShapeFirstNode

        [Fact]
        public void ShapeFirstNode_RebuildsClosedShapeFromChosenVertexBesideIt()
        {
            Shape square = h.Polyline(0, 0, 100, 0, 100, 100, 0, 100, 0, 0);
            h.Select(square);
            using (FrmShapeFirstNode form = new FrmShapeFirstNode(new List<Shape>()))
            {
                form.Show();
                // "2" picks the second vertex, (100,0). The rebuilt square starts there and is
                // placed 110 pt to the right: (100,0) becomes (210,0), and (0,0) becomes (110,0).
                Get<TextBox>(form, "textBox1").Text = "2";
                Assert.Equal(new[] { "执行完毕" }, TestHost.Messages(() => Click(form, "btnChange")));
            }
            Shape result = h.Shapes[2];
            Assert.Equal(new[] { "210,0", "210,100", "110,100", "110,0" }, Points(result).Distinct().ToArray());
        }

        [Fact]
        public void ShapeFirstNode_KeepsCurveSegmentsOfRebuiltShape()
        {
            h.Select(CurveThenLines(100, 100, 0, 100, 0, 0));
            using (FrmShapeFirstNode form = new FrmShapeFirstNode(new List<Shape>()))
            {
                form.Show();
                Get<TextBox>(form, "textBox1").Text = "2";
                TestHost.Messages(() => Click(form, "btnChange"));
            }
            // Starting from vertex 2 (100,0 moved to 210,0), the lines come first. The curve
            // becomes the last segment, with its control points moved the same 110 pt: 30 becomes
            // 140 and 70 becomes 180.
            Assert.Equal(new[] { "210,0", "210,100", "110,100", "110,0", "140,-30", "180,-30", "210,0" }, Points(h.Shapes[2]));
        }

        [Fact]
        public void ShapeFirstNode_RefusesMissingNonPositiveOrTooLargeNumber()
        {
            h.Select(h.Polyline(0, 0, 100, 0, 100, 100, 0, 0));
            using (FrmShapeFirstNode form = new FrmShapeFirstNode(new List<Shape>()))
            {
                form.Show();
                // The three inputs hit three separate checks: not a number, not positive, and
                // larger than the shape's four nodes. Each check refuses with its own message.
                Get<TextBox>(form, "textBox1").Text = "a";
                Assert.Equal(new[] { "请输入要设置为起始的点的编号" }, TestHost.Messages(() => Click(form, "btnChange")));
                Get<TextBox>(form, "textBox1").Text = "0";
                Assert.Equal(new[] { "请输入一个正整数" }, TestHost.Messages(() => Click(form, "btnChange")));
                Get<TextBox>(form, "textBox1").Text = "5";
                Assert.Equal(new[] { "请输入不大于可编辑顶点数量的编号" }, TestHost.Messages(() => Click(form, "btnChange")));
            }
            // None of the refused inputs leaves anything on the slide besides the original shape.
            Assert.Equal(1, h.Shapes.Count);
        }

        #endregion

        #region FrmNodeSkewing

        private static void Preview(FrmNodeSkewing form, string direction, decimal value)
        {
            // A click on the unchecked box checks it.
            Raise(Get<CheckBox>(form, "cbPreview"), "OnClick", EventArgs.Empty);
            Get<RadioButton>(form, direction).PerformClick();
            Get<NumericUpDown>(form, "numNodeSkewingValue").Value = value;
        }

        [Fact]
        public void NodeSkewing_OkKeepsEverySkewedShapeAndHidesOriginals()
        {
            Shape a = h.Polyline(100, 100, 200, 100, 200, 200, 100, 200, 100, 100);
            Shape b = h.Polyline(300, 100, 400, 100, 400, 200, 300, 200, 300, 100);
            h.Select(a, b);
            // The value is written before the form is built, so the form opens with 100.
            CustomSettings.Default.NodeSkewingValue = 100;
            using (FrmNodeSkewing form = new FrmNodeSkewing(h.App))
            {
                form.Show();
                // The value the dialog opens with, unchanged.
                Preview(form, "rbLeft", 100);
                Click(form, "btnOK");
            }
            // Fixed on the left edge of both (x 100): a node moves down 100 * (x - 100) / 300.
            Assert.Equal(new[] { MsoTriState.msoFalse, MsoTriState.msoFalse }, new[] { a.Visible, b.Visible });
            // The two squares together span x 100 to 400, a width of 300. The node (200,100) moves
            // down 100 * 100 / 300 = 33.3, giving 200,133.3. The skewed copies are Shapes[3] and
            // [4], after the two hidden originals.
            Assert.Equal(new[] { "100,100", "200,133.3", "200,233.3", "100,200", "100,100" }, Points(h.Shapes[3]));
            // For the second square, (300,100) moves down 100 * 200 / 300 = 66.7, and (400,100)
            // moves down the full 100.
            Assert.Equal(new[] { "300,166.7", "400,200", "400,300", "300,266.7", "300,166.7" }, Points(h.Shapes[4]));
        }

        [Fact]
        public void NodeSkewing_ApplyContinuesFromPreviewAndCloseDropsIt()
        {
            h.Select(h.Polyline(100, 100, 200, 100, 200, 200, 100, 200, 100, 100));
            using (FrmNodeSkewing form = new FrmNodeSkewing(h.App))
            {
                form.Show();
                // Fixed on the top edge with value 50, a node moves right by 50 * (y - 100) / 100.
                // Apply therefore turns (200,200) into (250,200) and (100,200) into (150,200).
                Preview(form, "rbTop", 50);
                Click(form, "btnApply");
                Get<NumericUpDown>(form, "numNodeSkewingValue").Value = 20;
                // The applied shape is the new original: the preview skews it further.
                Assert.Equal(new[] { "100,100", "200,100", "270,200", "170,200", "100,100" }, Points(h.Shapes[3]));
                form.Close();
            }
            // Closed without OK: the last preview goes and the applied shape shows.
            Assert.Equal(2, h.Shapes.Count);
            // Two shapes remain: the hidden original, and the applied shape at Shapes[2], which is
            // shown again.
            Assert.Equal(MsoTriState.msoTrue, h.Shapes[2].Visible);
            Assert.Equal(new[] { "100,100", "200,100", "250,200", "150,200", "100,100" }, Points(h.Shapes[2]));
        }

        [Fact]
        public void NodeSkewing_ShapeOfOverHundredNodesTakesItsOwnSkewedPoints()
        {
            Shape square = h.Polyline(100, 100, 200, 100, 200, 200, 100, 200, 100, 100);
            // A zigzag of 101 nodes from x 300 to 500.
            h.Select(square, h.Polyline(Enumerable.Range(0, 101).SelectMany(i => new float[] { 300 + 2 * i, 100 + 40 * (i % 2) }).ToArray()));
            using (FrmNodeSkewing form = new FrmNodeSkewing(h.App))
            {
                form.Show();
                Preview(form, "rbLeft", 100);
                Click(form, "btnOK");
            }
            // Fixed on the left edge of both (x 100): a node moves down 100 * (x - 100) / 400.
            Shape[] results = h.Shapes.Cast<Shape>().Where(s => s.Visible == MsoTriState.msoTrue).ToArray();
            // Together the shapes span x 100 to 500, a width of 400. The node (200,100) moves down
            // 100 * 100 / 400 = 25.
            Assert.Equal(new[] { "100,100", "200,125", "200,225", "100,200", "100,100" }, Points(results.Single(s => s.Nodes.Count == 5)));
            // A zigzag node at x = 300 + 2i moves down 100 * (200 + 2i) / 400 = 50 + i / 2. Adding
            // that to its base y of 100 or 140 gives 150 + 40 * (i % 2) + i / 2.
            Assert.Equal(Enumerable.Range(0, 101).Select(i => string.Format("{0:0.#},{1:0.#}", 300 + 2 * i, 150 + 40 * (i % 2) + i / 2.0)),
                Points(results.Single(s => s.Nodes.Count == 101)));
        }

        #endregion

        #region FrmAddShapeNodes

        /// <summary>The dialog opened with these choices saved from last time: range 0 one segment, 1 all; type 0 by count, 1 by percent; one node a segment.</summary>
        private static FrmAddShapeNodes AddNodesForm(int range, bool preview, int type = 0)
        {
            // These settings are written before the form is constructed so that it loads them. The
            // property name AddShpaeNodeCount is used as it stands.
            CustomSettings.Default.AddShapeNodeRange = range;
            CustomSettings.Default.AddShapeNodeType = type;
            CustomSettings.Default.AddShpaeNodeCount = 1;
            CustomSettings.Default.AddShapeNodePreview = preview;
            // The form is shown here and returned. The caller's using block disposes it.
            FrmAddShapeNodes form = new FrmAddShapeNodes();
            form.Show();
            return form;
        }

        [Fact]
        public void AddShapeNodes_SingleSegmentAfterCurveGetsEvenNodes()
        {
            Shape shape = CurveThenLines(100, 100, 200, 100);
            h.Select(shape);
            using (FrmAddShapeNodes form = AddNodesForm(0, false))
            {
                // Segment 3: (100,100) to (200,100).
                Get<ComboBox>(form, "comboBoxNodes").SelectedIndex = 2;
                Click(form, "button1");
                form.Close();
            }
            // Only the chosen line segment gains a node, at its midpoint 150,100. The curve and
            // the other segments keep their nodes.
            Assert.Equal(new[] { "0,0", "30,-30", "70,-30", "100,0", "100,100", "150,100", "200,100" }, Points(shape));
        }

        [Fact]
        public void AddShapeNodes_AllSegmentsRebuildsShapeKeepingName()
        {
            Shape shape = CurveThenLines(100, 100);
            shape.Name = "路径";
            h.Select(shape);
            using (FrmAddShapeNodes form = AddNodesForm(1, false))
            {
                Click(form, "button1");
                form.Close();
            }
            // The rebuild leaves a single shape. The curve is split at t = 0.5. The first
            // midpoints are (15,-15), (50,-30) and (85,-15). The next are (32.5,-22.5) and
            // (67.5,-22.5). Their midpoint is (50,-22.5).
            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal("路径", result.Name);
            // The curve split in two halves at (50,-22.5), the line at (100,50).
            Assert.Equal(new[] { "0,0", "15,-15", "32.5,-22.5", "50,-22.5", "67.5,-22.5", "85,-15", "100,0", "100,50", "100,100" },
                Points(result));
        }

        [Fact]
        public void AddShapeNodes_PreviewMarksNodesToAddAndCloseRemovesThem()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            h.Select(shape);
            using (FrmAddShapeNodes form = AddNodesForm(1, true))
            {
                // With preview on, the marks show each segment's start and the midpoint where a
                // node would be added. The last node, 100,100, gets no mark.
                Assert.Equal(new[] { "0,0", "50,0", "100,0", "100,50" }, h.Shapes.Cast<Shape>().Skip(1).Select(Centre).ToArray());
                // Saved on closing: left off for the next opening.
                Get<CheckBox>(form, "cbPreview").Checked = false;
                form.Close();
            }
            // Closing removes every preview mark and leaves the original shape untouched.
            Assert.Same(shape, h.Shapes.Cast<Shape>().Single());
        }

        [Fact]
        public void AddShapeNodes_PreviewFollowsChosenRangeAndTypeAndCloseRemovesMarks()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            h.Select(shape);
            using (FrmAddShapeNodes form = AddNodesForm(0, true, 1))
            {
                // The form opens in percent mode and switches to count mode. With count 2 on one
                // segment, two marks join the shape.
                Get<RadioButton>(form, "rbCount").PerformClick();
                Get<NumericUpDown>(form, "updownNumber").Value = 2;
                // One segment: a mark for each node to add.
                Assert.Equal(3, h.Shapes.Count);
                Get<RadioButton>(form, "rbAll").PerformClick();
                // For all segments with two nodes each, every 100 pt segment is divided into
                // thirds: 33.3 and 66.7.
                Assert.Equal(new[] { "0,0", "33.3,0", "66.7,0", "100,0", "100,33.3", "100,66.7" },
                    h.Shapes.Cast<Shape>().Skip(1).Select(Centre).ToArray());
                // A mark deleted by hand on the slide.
                h.Shapes[2].Delete();
                // Closing still removes the remaining marks after one was deleted by hand.
                Get<CheckBox>(form, "cbPreview").Checked = false;
                form.Close();
            }
            Assert.Same(shape, h.Shapes.Cast<Shape>().Single());
        }

        [Fact]
        public void AddShapeNodes_OpenedWithoutSelectionAddsNothingAndClosingEndsPick()
        {
            h.App.ActiveWindow.Selection.Unselect();
            using (FrmAddShapeNodes form = AddNodesForm(0, false))
            {
                // Clicking with nothing selected adds nothing and raises no error.
                Click(form, "button1");
                // Waiting for a selection when closed.
                Raise(Get<Label>(form, "label1"), "OnClick", EventArgs.Empty);
                form.Close();
            }
            Shape rect = h.Rect(100, 100, 80, 40);
            h.Select(rect);
            // The rectangle selected after closing is still an AutoShape, so the pick begun by the
            // label ended with the form and did not act on the new selection.
            Assert.Equal(MsoShapeType.msoAutoShape, rect.Type);
        }

        [Fact]
        public void AddShapeNodes_MarkNumbersSegmentsAndClearDeletesMarks()
        {
            h.Select(CurveThenLines(100, 100));
            using (FrmAddShapeNodes form = AddNodesForm(0, false))
            {
                // Marking and clearing run twice, which shows that clearing leaves the form ready
                // to mark again.
                for (int run = 0; run < 2; run++)
                {
                    Click(form, "btnMark");
                    Shape[] marks = h.Shapes.Cast<Shape>().Skip(1).ToArray();
                    // One mark is placed for each segment, at the segment's start: the curve from
                    // 0,0 and the line from 100,0, numbered 1 and 2.
                    Assert.Equal(new[] { "0,0", "100,0" }, marks.Select(Centre).ToArray());
                    Assert.Equal(new[] { "1", "2" }, marks.Select(m => m.TextFrame2.TextRange.Text).ToArray());
                    Click(form, "button3");
                    Assert.Equal(1, h.Shapes.Count);
                }
                // A mark deleted by hand on the slide.
                Click(form, "btnMark");
                h.Shapes[2].Delete();
                // Clearing after a mark was deleted by hand still removes the remaining one
                // without failing.
                Click(form, "button3");
                Assert.Equal(1, h.Shapes.Count);
                form.Close();
            }
        }

        #endregion

        #region FrmRoundCornerTool

        [Fact]
        public void RoundCornerTool_RoundsAllCornersKeepingNameAndPlace()
        {
            Shape square = h.Polyline(100, 100, 200, 100, 200, 200, 100, 200, 100, 100);
            square.Name = "方块";
            h.Select(square);
            using (FrmRoundCornerTool form = new FrmRoundCornerTool())
            {
                form.Show();
                // The radius is given in centimetres: 0.5 cm is 0.5 * 72 / 2.54 = 14.2 pt.
                Get<NumericUpDown>(form, "numericUpDown1").Value = 0.5m;
                Assert.Equal(new[] { "完成" }, TestHost.Messages(() => Click(form, "btnDo")));
                form.Close();
            }
            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal("方块", result.Name);
            // The rounded square keeps its name, and its bounds stay at 100,100,100,100.
            Assert.Equal(new[] { 100f, 100f, 100f, 100f }, new[] { result.Left, result.Top, result.Width, result.Height }.Select(v => (float)Math.Round(v, 1)).ToArray());
            // 0.5 cm is 14.2 pt: each corner is cut back by it on both sides.
            string[] points = Points(result);
            Assert.DoesNotContain("200,100", points);
            Assert.Contains("185.8,100", points);
            Assert.Contains("200,114.2", points);
        }

        [Fact]
        public void RoundCornerTool_SingleVertexRoundsChosenVertexAfterCurve()
        {
            Shape shape = CurveThenLines(100, 100, 200, 100);
            h.Select(shape);
            using (FrmRoundCornerTool form = new FrmRoundCornerTool())
            {
                form.Show();
                Get<NumericUpDown>(form, "numericUpDown1").Value = 0.5m;
                Get<RadioButton>(form, "radioSingleNode").Checked = true;
                // Vertices: 1 (0,0), 2 (100,0) after the curve, 3 (100,100), 4 (200,100).
                Get<ComboBox>(form, "comboBox1").SelectedIndex = 2;
                Assert.Equal(new[] { "完成" }, TestHost.Messages(() => Click(form, "btnDo")));
                form.Close();
            }
            string[] points = Points(h.Shapes.Cast<Shape>().Single());
            Assert.Equal(new[] { "0,0", "30,-30", "70,-30", "100,0", "100,85.8" }, points.Take(5).ToArray());
            Assert.DoesNotContain("100,100", points);
            Assert.Equal(new[] { "114.2,100", "200,100" }, points.Skip(points.Length - 2).ToArray());
        }

        [Fact]
        public void RoundCornerTool_RefusesNonVectorAndSingleVertexOfSeveralShapes()
        {
            h.Select(h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20));
            using (FrmRoundCornerTool form = new FrmRoundCornerTool())
            {
                form.Show();
                // A text box is not a vector shape, so the run button is disabled.
                Assert.False(Get<Button>(form, "btnDo").Enabled);
                h.Select(h.Polyline(0, 0, 100, 0, 100, 100), h.Polyline(200, 0, 300, 0, 300, 100));
                RadioButton single = Get<RadioButton>(form, "radioSingleNode");
                // Choosing single-vertex mode while two shapes are selected is refused, and the
                // all-vertices option is checked again.
                Assert.Equal(new[] { "选中多个形状的情况下暂不支持对单个顶点进行倒圆角" }, TestHost.Messages(() => single.Checked = true));
                Assert.True(Get<RadioButton>(form, "radioAllNodes").Checked);
                form.Close();
            }
        }

        #endregion

        #region FrmDotGridSingleThread / FrmDotGridMultThread

        /// <summary>A black 40 x 20 box as the picture: 4 x 2 cells of 10 pt.</summary>
        private Shape DarkPicture()
        {
            Shape picture = h.Rect(100, 100, 40, 20);
            // An RGB value of 0 fills the rectangle black, so every 10 pt cell counts as dark.
            picture.Fill.ForeColor.RGB = 0;
            return picture;
        }

        private static void PickDotShape(Form form)
        {
            LinkLabel link = Get<LinkLabel>(form, "lbShapeName");
            // Raising LinkClicked for the first link acts like a click on the shape name. The
            // currently selected shape is taken as the dot shape.
            Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        [Fact]
        public void DotGridSingle_PutsPickedShapeOnEveryDarkCell()
        {
            Shape picture = DarkPicture();
            Shape triangle = h.Polyline(0, 0, 10, 0, 5, 10, 0, 0);
            using (FrmDotGridSingleThread form = new FrmDotGridSingleThread())
            {
                form.Show();
                h.Select(triangle);
                PickDotShape(form);
                Assert.Equal(triangle.Name, Get<LinkLabel>(form, "lbShapeName").Text);
                h.Select(picture);
                // At a 10 pt diameter the 40 x 20 picture holds 4 x 2 cells. Each dot is centred
                // in its cell, row by row: x 105 to 135, y 105 then 115.
                Get<NumericUpDown>(form, "numDiameter").Value = 10;
                // With this box checked, each dot stays a separate shape. That is why eight shapes
                // follow the picture and the triangle.
                Get<CheckBox>(form, "cbIndependent").Checked = true;
                Assert.Empty(TestHost.Messages(() => Click(form, "btnOK")));
                Assert.StartsWith("已生成的点的数量：8,", Get<Label>(form, "lbCount").Text);
            }
            Shape[] dots = h.Shapes.Cast<Shape>().Skip(2).ToArray();
            Assert.Equal(new[] { "105,105", "115,105", "125,105", "135,105", "105,115", "115,115", "125,115", "135,115" },
                dots.Select(Centre).ToArray());
            // Every dot has as many nodes as the triangle's point list, so it is a copy of the
            // picked shape.
            Assert.All(dots, d => Assert.Equal(Points(triangle).Length, d.Nodes.Count));
        }

        [Fact]
        public void DotGridSingle_RefusesNonVectorDotAndMissingPicture()
        {
            using (FrmDotGridSingleThread form = new FrmDotGridSingleThread())
            {
                form.Show();
                h.Select(h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 100, 20));
                Assert.Equal(new[] { "请选择一个矢量形状" }, TestHost.Messages(() => PickDotShape(form)));
                // The refused pick leaves the link's text as it was.
                Assert.Equal("圆形", Get<LinkLabel>(form, "lbShapeName").Text);
                h.App.ActiveWindow.Selection.Unselect();
                Assert.Equal(new[] { "请选择一个图片类型的对象" }, TestHost.Messages(() => Click(form, "btnOK")));
            }
            // Neither refusal adds a shape; only the text box is on the slide.
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void DotGridMult_MergesCircleDotsOnWorkerThreadStopsThenExitCloses()
        {
            h.Select(DarkPicture());
            FrmDotGridMultThread form = new FrmDotGridMultThread(h.App);
            form.Show();
            Get<NumericUpDown>(form, "numDiameter").Value = 10;
            Click(form, "btnOK");
            Button exit = Get<Button>(form, "btnExit");
            // While the worker runs, the exit button reads as a stop button. The loop pumps
            // Windows messages so that updates posted back to the UI thread can run, until the
            // button reads exit again or the shared 60-second limit is reached.
            Assert.Equal("停止", exit.Text);
            DateTime end = DateTime.Now.AddSeconds(60);
            while (exit.Text != "退出" && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
            Assert.StartsWith("已生成的点的数量：8,", Get<Label>(form, "lbCount").Text);
            // The eight circle dots are merged into one shape. Its bounds match the picture's
            // 100,100,40,20.
            Assert.Equal(2, h.Shapes.Count);
            Shape merged = h.Shapes[2];
            Assert.Equal(new[] { 100f, 100f, 40f, 20f }, new[] { merged.Left, merged.Top, merged.Width, merged.Height }.Select(v => (float)Math.Round(v, 1)).ToArray());

            // 停止 during a long run ends it without a message, and the template dot is removed.
            h.Select(h.Rect(10, 10, 700, 400));
            // A 700 x 400 rectangle at a 2 pt diameter gives 200 rows (400 / 2), which is long
            // enough to stop midway.
            Get<NumericUpDown>(form, "numDiameter").Value = 2;
            Func<string, object> field = name => typeof(FrmDotGridMultThread).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Empty(TestHost.Messages(() =>
            {
                Click(form, "btnOK");
                // Stopped while it steps through the cells, then waited for until its thread has ended.
                while (!((ToolStripStatusLabel)field("barLbRowIndex")).Text.EndsWith("/200") && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
                Click(form, "btnExit");
                while (((System.Threading.Thread)field("_doworkThread")).IsAlive && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
            }));
            // Three shapes remain: the first picture, the first merged result, and the large
            // rectangle. No template dot is left from the stopped run.
            Assert.Equal(3, h.Shapes.Count);
            // Once the run has stopped, the same button closes the form, which disposes it.
            Click(form, "btnExit");
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void DotGridMult_MergedPickedShapeStartsAtItsLeftmostDot()
        {
            // Grey cells (0.5: dots 5.5 wide) left, a black cell (dots 10 wide) top right: the grey
            // cell below comes after the black one.
            Shape grey = h.Rect(100, 100, 10, 20), black = h.Rect(110, 100, 10, 10);
            grey.Fill.ForeColor.RGB = 0x808080;
            black.Fill.ForeColor.RGB = 0;
            h.Select(grey, black);
            // The grey and black rectangles are grouped into one shape that serves as the picture.
            Shape picture = h.App.ActiveWindow.Selection.ShapeRange.Group();
            Shape square = h.Polyline(300, 300, 310, 300, 310, 310, 300, 310, 300, 300);
            FrmDotGridMultThread form = new FrmDotGridMultThread(h.App);
            form.Show();
            h.Select(square);
            PickDotShape(form);
            h.Select(picture);
            Get<NumericUpDown>(form, "numDiameter").Value = 10;
            Click(form, "btnOK");
            Button exit = Get<Button>(form, "btnExit");
            DateTime end = DateTime.Now.AddSeconds(60);
            while (exit.Text != "退出" && DateTime.Now < end) System.Windows.Forms.Application.DoEvents();
            // Three dots are made: two for the grey column, with cells at y 100 and 110, and one
            // for the black cell.
            Assert.StartsWith("已生成的点的数量：3,", Get<Label>(form, "lbCount").Text);
            Shape merged = h.Shapes.Cast<Shape>().Last();
            // The grey dots are centred on x = 105, so the shape starts at 105 - 2.75.
            Assert.Equal(new[] { 102.25f, 100f }, new[] { merged.Left, merged.Top }.Select(v => (float)Math.Round(v, 2)).ToArray());
            Click(form, "btnExit");
        }

        #endregion

        #region FrmAddLuoxuanxian

        /// <summary>The point at the angle (degrees, clockwise on the slide) and distance from the slide's centre.</summary>
        private static string FromCentre(double degrees, double radius)
        {
            // The point is (480 + r cos a, 270 + r sin a) around the slide's centre. Because slide
            // y grows downwards, growing angles turn clockwise.
            double a = degrees * Math.PI / 180;
            return string.Format("{0:0.#},{1:0.#}", 480 + radius * Math.Cos(a), 270 + radius * Math.Sin(a));
        }

        [Fact]
        public void AddLuoxuanxian_AddKeepsPreviewedSpiral()
        {
            using (FrmAddLuoxuanxian form = new FrmAddLuoxuanxian(h.App))
            {
                form.Show();
                Click(form, "button1");
            }
            // Radius 20 growing 0.3 a degree over 500°, a node every 5°.
            string[] points = Points(h.Shapes.Cast<Shape>().Single());
            // 500° in steps of 5° gives 100 steps, so 101 nodes.
            Assert.Equal(101, points.Length);
            // Node 50 is at 250°, with radius 20 + 0.3 * 250 = 95. Node 100 is at 500°, with
            // radius 20 + 0.3 * 500 = 170.
            Assert.Equal(new[] { FromCentre(0, 20), FromCentre(250, 95), FromCentre(500, 170) }, new[] { points[0], points[50], points[100] });
        }

        [Fact]
        public void AddLuoxuanxian_NoSlideShownSaysSoOnOpenAndChange()
        {
            // Deleting the slide leaves no current slide. Both showing the form and changing a
            // value report that.
            h.Slide.Delete();
            using (FrmAddLuoxuanxian form = new FrmAddLuoxuanxian(h.App))
            {
                Assert.Equal(new[] { "未找到当前幻灯片对象" }, TestHost.Messages(() => form.Show()));
                Assert.Equal(new[] { "未找到当前幻灯片对象" }, TestHost.Messages(() => Get<NumericUpDown>(form, "numEndDegree").Value = 250));
                form.Close();
            }
        }

        [Fact]
        public void AddLuoxuanxian_EndRadiusFollowsNewAngleAndCloseDropsSpiral()
        {
            using (FrmAddLuoxuanxian form = new FrmAddLuoxuanxian(h.App))
            {
                form.Show();
                Get<RadioButton>(form, "rEndRadius").Checked = true;
                Get<NumericUpDown>(form, "numEndRadius").Value = 120;
                Get<NumericUpDown>(form, "numEndDegree").Value = 250;
                string[] points = Points(h.Shapes[1]);
                // 250° in 5° steps gives 51 nodes. The end radius of 120 sets the growth to (120 -
                // 20) / 250 = 0.4 per degree, so at 125° the radius is 20 + 50 = 70.
                Assert.Equal(51, points.Length);
                Assert.Equal(new[] { FromCentre(125, 70), FromCentre(250, 120) }, new[] { points[25], points[50] });
                form.Close();
            }
            // Closing without adding removes the preview spiral.
            Assert.Equal(0, h.Shapes.Count);
        }

        #endregion

        #region FrmCreateLinesBetweenShapes

        [Fact]
        public void CreateLinesBetweenShapes_JoinsCrossingsInEveryStrip()
        {
            // One shape is a line and the other a freeform, so both kinds of shape are joined.
            Shape top = h.Shapes.AddLine(100, 100, 300, 100);
            Shape bottom = h.Polyline(100, 200, 300, 200);
            h.Select(top, bottom);
            using (FrmCreateLinesBetweenShapes form = new FrmCreateLinesBetweenShapes(h.App))
            {
                form.Show();
                Get<NumericUpDown>(form, "numCount").Value = 4;
                Click(form, "btnCreate");
                form.Close();
            }
            Shape[] lines = h.Shapes.Cast<Shape>().Skip(2).ToArray();
            // Four strips across x 100 to 300 are each 50 wide. One line is drawn at each strip's
            // centre, from y 100 to y 200.
            Assert.Equal(new[] { "125,150", "175,150", "225,150", "275,150" }, lines.Select(Centre).ToArray());
            Assert.All(lines, l => Assert.Equal(100, l.Height, 1));
        }

        #endregion

        #region FrmAddinConfig

        [Fact]
        public void AddinConfig_UnwrittenButtonsSaySoAndInternetGatesAutoUpdate()
        {
            using (FrmAddinConfig form = new FrmAddinConfig(() => { }))
            {
                form.Show();
                // Both buttons answer with the same message.
                Assert.Equal(new[] { "功能未写", "功能未写" }, TestHost.Messages(() =>
                {
                    Click(form, "btnRecovery");
                    Click(form, "btnSave");
                }));
                CheckBox internet = Get<CheckBox>(form, "cbAllowInternet");
                internet.Checked = true;
                // OnClick toggles the box, here from checked to unchecked. With internet access
                // off, the auto-update box is disabled.
                Raise(internet, "OnClick", EventArgs.Empty);
                Assert.False(Get<CheckBox>(form, "cbAutoUpdate").Enabled);
                // A second click checks the box again and enables auto-update.
                Raise(internet, "OnClick", EventArgs.Empty);
                Assert.True(Get<CheckBox>(form, "cbAutoUpdate").Enabled);
            }
        }

        #endregion
    }
}

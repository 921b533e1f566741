/*
 * Drives the add-in's node and line commands through its two ribbon callbacks, BtnNodes_Click and
 * BtnLines_Click, choosing each command by a control id. Each test builds its shapes and selection
 * through a TestHost, runs one command, then checks the resulting node points, shape count,
 * visibility, collected messages or the dialog form left open. The Nodes and Lines helpers wrap a
 * callback so that each test can compare the messages gathered during the run. Dialog commands are
 * checked through Opened, and each test closes the form before it makes its own checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.UI;
using MiriRen.UI.SubForm;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// The node and line jobs (BtnNodes_Click, BtnLines_Click): each run through the ribbon callback on shapes
    /// made here, its nodes, shapes, message or opened dialog checked.
    /// </summary>
    public class NodeLineTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets its own
        /// TestHost and starts with only the shapes it adds.
        /// </summary>
        private readonly TestHost h = new TestHost();

        /// <summary>
        /// Returns one entry per segment, from the 1-based ShapeNodes collection. The segment type
        /// stored on node i describes the segment that ends at i, so node 1 is skipped. For
        /// example, 4 nodes give indices 2, 3 and 4, which are three segments. One node gives an
        /// empty array, and zero nodes makes Enumerable.Range throw for the negative count.
        /// </summary>
        private static MsoSegmentType[] Segments(Shape s)
        {
            return Enumerable.Range(2, s.Nodes.Count - 1).Select(i => s.Nodes[i].SegmentType).ToArray();
        }

        /// <summary>
        /// Runs a node command by its ribbon id and returns what TestHost.Messages gathered during
        /// the call, so a test can assert on the messages or on their absence.
        /// </summary>
        private List<string> Nodes(string id)
        {
            return TestHost.Messages(() => h.Addin.BtnNodes_Click(TestHost.Id(id)));
        }

        /// <summary>
        /// The same as Nodes, but routed through the line callback.
        /// </summary>
        private List<string> Lines(string id)
        {
            return TestHost.Messages(() => h.Addin.BtnLines_Click(TestHost.Id(id)));
        }

        #region Nodes

        [Fact]
        public void ShapeNodeAndMark_OpensNodesInfoOfSelectedShape()
        {
            Shape rect = h.Rect(100, 100, 80, 40);
            h.Select(rect);

            h.Addin.BtnNodes_Click(TestHost.Id("btnShapeNodeAndMark"));

            using (FrmNodesInfo form = Opened<FrmNodesInfo>())
            {
                Assert.Equal(rect.Name, Get<Control>(form, "lbShapeName").Text);
                // A rectangle reports 5 nodes because a closed outline repeats its first node at
                // the end: the four corners plus the return to the start.
                Assert.Equal("5", Get<Control>(form, "lbAllNodesCount").Text);
                Assert.Equal("闭合", Get<Control>(form, "lbIsShapeClosed").Text);
                form.Close();
            }
            // The copy it measured is gone; the rectangle is untouched.
            Assert.Same(rect, h.Shapes.Cast<Shape>().Single());
            // The type check shows that the command worked on a copy. Node editing would otherwise
            // turn the rectangle itself into a freeform.
            Assert.Equal(MsoShapeType.msoAutoShape, rect.Type);
        }

        [Fact]
        public void ChangeStartNode_OpensFirstNodeDialogForClosedFreeform()
        {
            // The last point repeats the first, so the polyline is closed and has 4 nodes. This is
            // why the dialog enables btnChange.
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100, 0, 0);
            h.Select(shape);

            h.Addin.BtnNodes_Click(TestHost.Id("btnChangeStartNode"));

            using (FrmShapeFirstNode form = Opened<FrmShapeFirstNode>())
            {
                Assert.Equal(shape.Name, Get<Control>(form, "lbShapeName").Text);
                Assert.Equal("4", Get<Control>(form, "lbAllNodesCount").Text);
                Assert.True(form.Controls.Find("btnChange", true)[0].Enabled);
                form.Close();
            }
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void ReverseNodes_RebuildsShapeFromLastNodeKeepingNameAndFormat()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 50);
            shape.Name = "折线";
            shape.Line.ForeColor.RGB = 0x3366CC;
            h.Select(shape);

            Assert.Equal(new[] { "完成" }, Nodes("btnReverseNodes"));

            Shape result = h.Shapes.Cast<Shape>().Single();
            // NotSame shows the command rebuilt the shape rather than editing it in place, so the
            // name and line colour checked next must have been carried over.
            Assert.NotSame(shape, result);
            Assert.Equal("折线", result.Name);
            Assert.Equal(0x3366CC, result.Line.ForeColor.RGB);
            // Distinct keeps each point at its first appearance, so the reversed order 100,50 to
            // 0,0 is checked however often a point repeats.
            Assert.Equal(new[] { "100,50", "100,0", "0,0" }, Points(result).Distinct().ToArray());
        }

        [Fact]
        public void UniformLinenode_SpacesNodesOfStraightRunEvenly()
        {
            // Two straight runs: one ended by the turn, one from the turn to the last node.
            Shape shape = h.Polyline(0, 0, 10, 0, 100, 0, 100, 100, 100, 110, 100, 130);
            // The first run, 0,0 to 10,0 to 100,0, is 100 long over two segments, so its middle
            // node moves to 50,0. The second run, 100,0 to 100,130, is 130 long over three
            // segments, so its inner nodes sit at 130/3 and 260/3, shown as 43.3 and 86.7.
            h.Select(shape);

            Assert.Equal(new[] { "完成" }, Nodes("btnUniformLinenode"));

            Assert.Equal(new[] { "0,0", "50,0", "100,0", "100,43.3", "100,86.7", "100,130" }, Points(shape));
        }

        [Fact]
        public void NodeSkewing_OpensDialogWithPreviewOverHiddenShape()
        {
            Shape rect = h.Rect(100, 100, 80, 40);
            h.Select(rect);

            h.Addin.BtnNodes_Click(TestHost.Id("btnNodeSkewing"));

            using (FrmNodeSkewing form = Opened<FrmNodeSkewing>())
            {
                // While the dialog is open the original is hidden and a freeform preview is placed
                // at its position. The preview is the second shape in the collection.
                Assert.Equal(MsoTriState.msoFalse, rect.Visible);
                Shape preview = h.Shapes[2];
                Assert.Equal(MsoShapeType.msoFreeform, preview.Type);
                Assert.Equal(new[] { rect.Left, rect.Top }, new[] { preview.Left, preview.Top });
                form.Close();
            }
            // Closed without OK: the preview goes and the shape shows again.
            Assert.Same(rect, h.Shapes.Cast<Shape>().Single());
            Assert.Equal(MsoTriState.msoTrue, rect.Visible);
        }

        [Fact]
        public void NodesDouble_InsertsMidpointOfEverySegment()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            h.Select(shape);

            Nodes("btnNodesDouble");

            // Each straight segment gains its midpoint: 0,0 to 100,0 gives 50,0, and 100,0 to
            // 100,100 gives 100,50.
            Assert.Equal(new[] { "0,0", "50,0", "100,0", "100,50", "100,100" }, Points(shape));
        }

        [Fact]
        public void AddShapeNode_OpensDialogListingSelectedShapes()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            Shape rect = h.Rect(200, 100, 80, 40);
            h.Select(shape, rect);

            h.Addin.BtnNodes_Click(TestHost.Id("btnAddShapeNode"));

            using (FrmAddShapeNodes form = Opened<FrmAddShapeNodes>())
            {
                ListBox list = (ListBox)form.Controls.Find("listBox1", true)[0];
                // The list shows the selected shapes by name, in the order they were selected.
                Assert.Equal(new[] { shape.Name, rect.Name }, list.Items.Cast<string>().ToArray());
                form.Close();
            }
        }

        [Fact]
        public void FastDeleteNodes_ReplacesShapeByOneWithoutNodesOnStraightLines()
        {
            Shape shape = h.Polyline(0, 0, 50, 0, 100, 0, 100, 100);
            h.Select(shape);

            // The node at 50,0 lies on the straight line from 0,0 to 100,0, so it is the one node
            // removed. The message reports that count, and the single remaining shape is a
            // replacement.
            Assert.Equal(new[] { "完成！ 共删除 1 个顶点" }, Nodes("btnFastDeleteNodes"));

            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(new[] { "0,0", "100,0", "100,100" }, Points(result));
        }

        [Fact]
        public void DeleteFirstNode_RemovesFirstNodeOfEachShape()
        {
            Shape a = h.Polyline(0, 0, 100, 0, 100, 100);
            Shape rect = h.Rect(200, 100, 80, 40);
            h.Select(a, rect);

            Nodes("btnDeleteFirstNode");

            // For the open polyline, dropping node 0,0 leaves its last two points.
            Assert.Equal(new[] { "100,0", "100,100" }, Points(a));
            Assert.Equal(MsoShapeType.msoFreeform, rect.Type);
            // The rectangle becomes a freeform, and its 5 nodes drop to 4.
            Assert.Equal(4, rect.Nodes.Count);
        }

        [Fact]
        public void DeleteShapeNodes_OpensDeleteNodesDialog()
        {
            // No shape is selected, yet the dialog still opens. The test only requires that it
            // appears and can be closed.
            h.Addin.BtnNodes_Click(TestHost.Id("btnDeleteShapeNodes"));

            Opened<FrmDeleteNodes>().Close();
        }

        [Fact]
        public void DeleteLastNode_RemovesLastNodeOfEachShape()
        {
            Shape a = h.Polyline(0, 0, 100, 0, 100, 100);
            Shape rect = h.Rect(200, 100, 80, 40);
            h.Select(a, rect);

            Nodes("btnDeleteLastNode");

            // Dropping node 100,100 leaves the first two points.
            Assert.Equal(new[] { "0,0", "100,0" }, Points(a));
            Assert.Equal(MsoShapeType.msoFreeform, rect.Type);
            // The same as with the first node: the rectangle is converted and loses one of its 5
            // nodes.
            Assert.Equal(4, rect.Nodes.Count);
        }

        [Fact]
        public void DeleteShapeNodesCount_OpensDeleteNodesCountDialog()
        {
            h.Addin.BtnNodes_Click(TestHost.Id("btnDeleteShapeNodesCount"));

            Opened<FrmDeleteNodesCount>().Close();
        }

        #endregion

        #region Lines

        [Fact]
        public void LineLength_ShowsOutlineLengthOfOneShape()
        {
            // The outline length of a 100 by 50 rectangle is 2 × (100 + 50) = 300. With one shape
            // the length is shown as a message, and no shape is added.
            h.Select(h.Rect(100, 100, 100, 50));

            Assert.Equal(new[] { "所选形状线条的长度为：300" }, Lines("btnLineLength"));
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void BreakLinesByNodes_MakesOneLinePerSegment()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            h.Select(shape);

            Lines("btnBreakLinesByNodes");

            // By default the original goes, and the new lines are selected.
            List<Shape> lines = h.Shapes.Cast<Shape>().ToList();
            // Two segments give two straight lines, each listed as its start and end point.
            Assert.Equal(new[] { "0,0 100,0", "100,0 100,100" }, lines.Select(s => string.Join(" ", Points(s))).ToArray());
            Assert.Equal(2, h.App.ActiveWindow.Selection.ShapeRange.Count);
        }

        [Fact]
        public void BreakLinesByNodes_KeepsShapeThatGivesNoLines()
        {
            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 100, 100, 40);
            text.TextFrame.TextRange.Text = "1";
            h.Select(text);

            Lines("btnBreakLinesByNodes");

            // A textbox yields no segments, so the original must survive, even though the default
            // removes originals that were broken up.
            Assert.Same(text, h.Shapes.Cast<Shape>().Single());
        }

        [Fact]
        public void BreakLinesByComplex_MakesDashedPieceOfEachFigure()
        {
            Shape a = h.Rect(100, 100, 50, 50);
            Shape b = h.Rect(200, 100, 50, 50);
            h.Select(a, b);
            // The two rectangles are first combined into one shape with two figures, which gives
            // break-by-complex something to split.
            Lines("btnCombineShapesLines");
            Shape combined = h.Shapes.Cast<Shape>().Single();
            h.Select(combined);

            Lines("btnBreakLinesByComplex");

            // The combined shape is filtered out by reference, so only the pieces the break
            // produced are counted.
            List<Shape> pieces = h.Shapes.Cast<Shape>().Where(s => s != combined).ToList();
            Assert.Equal(2, pieces.Count);
            // Each piece's Left matches the rectangle it came from, 100 and 200, which shows one
            // piece per figure.
            Assert.Equal(new[] { 100f, 200f }, pieces.Select(s => s.Left).OrderBy(x => x).ToArray());
            Assert.All(pieces, s => Assert.Equal(MsoLineDashStyle.msoLineDash, s.Line.DashStyle));
        }

        [Fact]
        public void SplitCurveEquality_CutsLineIntoPiecesOfEqualLength()
        {
            Shape shape = h.Polyline(0, 0, 90, 0, 90, 60);
            h.Select(shape);

            // The path is 90 + 60 = 150 long and comes back as two pieces of 75. The cut falls at
            // 75,0. The second piece runs 15 to the corner and then 60 down, and it keeps the
            // corner node.
            Lines("btnSplitCurveEquality");

            List<Shape> pieces = h.Shapes.Cast<Shape>().ToList();
            Assert.Equal(new[] { "0,0 75,0", "75,0 90,0 90,60" }, pieces.Select(s => string.Join(" ", Points(s))).ToArray());
        }

        [Fact]
        public void ConnectShapesLines_JoinsLinesEndToEndIntoOnePath()
        {
            Shape a = h.Shapes.AddLine(0, 0, 100, 0);
            // b starts away from a and ends on a's end point 100,0. Joining the two therefore
            // means walking b backwards, which gives the path 0,0, 100,0, 100,100. Success
            // produces no message.
            Shape b = h.Shapes.AddLine(100, 100, 100, 0);
            h.Select(a, b);

            Assert.Empty(Lines("btnConnectShapesLines"));

            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(new[] { "0,0", "100,0", "100,100" }, Points(result));
        }

        [Fact]
        public void SmoothLines_TurnsPolylineIntoCurves()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100, 0, 100);
            h.Select(shape);

            Assert.Equal(new[] { "完成" }, Lines("btnSmoothLines"));

            // Only one curve is required, not that every segment became curved.
            Assert.Contains(MsoSegmentType.msoSegmentCurve, Segments(shape));
        }

        [Fact]
        public void StretchLines_TurnsCurvesIntoStraightSegments()
        {
            // An oval is drawn with curve segments, so straightening must leave every segment a
            // line.
            Shape oval = h.Oval(100, 100, 80, 40);
            h.Select(oval);

            Lines("btnStretchLines");

            Assert.All(Segments(oval), t => Assert.Equal(MsoSegmentType.msoSegmentLine, t));
        }

        [Fact]
        public void CloseLines_AddsLineBackToFirstNode()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            Shape closed = h.Rect(200, 100, 80, 40);
            h.Select(shape, closed);

            Lines("btnCloseLines");

            // The open polyline gains a closing node equal to its first.
            Assert.Equal(new[] { "0,0", "100,0", "100,100", "0,0" }, Points(shape));
            // The rectangle is already closed, so its node count stays at 5.
            Assert.Equal(5, closed.Nodes.Count);
        }

        #endregion

        #region Rules and error paths

        /// <summary>
        /// The nodes flag picks which callback runs the id. The expected text differs per command,
        /// and the shape count shows that the textbox is left untouched.
        /// </summary>
        [Theory]
        [InlineData(true, "btnReverseNodes", "请选择矢量形状")]
        [InlineData(true, "btnUniformLinenode", "请选择矢量形状")]
        [InlineData(true, "btnNodeSkewing", "请选择矢量形状后执行此操作")]
        [InlineData(false, "btnSplitCurveEquality", "请选择矢量形状")]
        [InlineData(false, "btnSmoothLines", "请选择矢量形状")]
        [InlineData(false, "btnCombineShapesLines", "未生成任何形状")]
        public void TextBoxSelected_IsRefused(bool nodes, string id, string message)
        {
            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 100, 100, 40);
            text.TextFrame.TextRange.Text = "1";
            h.Select(text);

            Assert.Equal(new[] { message }, nodes ? Nodes(id) : Lines(id));
            Assert.Same(text, h.Shapes.Cast<Shape>().Single());
        }

        /// <summary>
        /// A rectangle exists but is not selected. Each command must refuse with its own message
        /// and leave the shape count at 1.
        /// </summary>
        [Theory]
        [InlineData(true, "btnNodesDouble", "请选择矢量对象")]
        [InlineData(true, "btnFastDeleteNodes", "请选择一个矢量形状")]
        [InlineData(true, "btnDeleteFirstNode", "请选择一系列矢量形状")]
        [InlineData(false, "btnBreakLinesByNodes", "请选择形状后进行此操作")]
        [InlineData(false, "btnBreakLinesByComplex", "请选择矢量形状")]
        public void NothingSelected_IsRefused(bool nodes, string id, string message)
        {
            h.Rect(100, 100, 80, 40);

            Assert.Equal(new[] { message }, nodes ? Nodes(id) : Lines(id));
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void ConnectShapesLines_NeedsTwoVectorShapes()
        {
            Shape line = h.Shapes.AddLine(0, 0, 100, 0);
            h.Select(line);
            // A single line is refused, and the second call shows that a textbox does not count
            // toward the two vector shapes either.
            Assert.Equal(new[] { "至少选择两个矢量对象" }, Lines("btnConnectShapesLines"));

            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 100, 100, 40);
            h.Select(line, text);
            Assert.Equal(new[] { "至少选择两个矢量对象" }, Lines("btnConnectShapesLines"));
        }

        [Fact]
        public void NodesDouble_SplitsCurveAtHalfItsLength()
        {
            Shape circle = h.Oval(0, 0, 100, 100);
            h.Select(circle);

            Nodes("btnNodesDouble");

            // Eight curves; each new end point lies on the circle halfway between the old ones (at 45 degrees).
            Assert.Equal(25, circle.Nodes.Count);
            // Every sixth node, from 1 through 25, is an original end point: left, top, right,
            // bottom, then back to left.
            Assert.Equal(new[] { "0,50", "50,0", "100,50", "50,100", "0,50" }, new[] { 1, 7, 13, 19, 25 }.Select(i => Points(circle)[i - 1]).ToArray());
            // Nodes 4, 10, 16 and 22 are the new end points. At 45 degrees on a circle of radius
            // 50 centred at 50,50, each coordinate is 50 × cos 45° ≈ 35.36 from the centre, and
            // the checked range allows for that.
            foreach (int i in new[] { 4, 10, 16, 22 })
            {
                // Points comes back as a 1-based array, so [1,1] and [1,2] are the x and y of the
                // node.
                float[,] p = (float[,])circle.Nodes[i].Points;
                Assert.InRange(Math.Abs(p[1, 1] - 50), 35, 35.8);
                Assert.InRange(Math.Abs(p[1, 2] - 50), 35, 35.8);
            }
        }

        [Fact]
        public void DeleteLastNode_KeepsShapeWithTooFewNodes()
        {
            Shape line = h.Polyline(0, 0, 100, 0);
            h.Select(line);

            Nodes("btnDeleteLastNode");

            // A two-node line would be left with a single node, so the command keeps both.
            Assert.Equal(new[] { "0,0", "100,0" }, Points(line));
        }

        [Fact]
        public void FastDeleteNodes_KeepsShapeWithoutNodesOnStraightLine()
        {
            Shape rect = h.Rect(100, 100, 80, 40);
            h.Select(rect);

            // No rectangle corner lies on a straight run, so nothing is deleted and the original
            // shape is kept as it is.
            Assert.Equal(new[] { "没有减少顶点" }, Nodes("btnFastDeleteNodes"));
            Assert.Same(rect, h.Shapes.Cast<Shape>().Single());
        }

        [Fact]
        public void LineLength_ListsSeveralLengthsInTextBox()
        {
            Shape rect = h.Rect(100, 100, 100, 50);
            Shape line = h.Shapes.AddLine(0, 0, 30, 40);
            h.Select(rect, line);

            // With two shapes there is no message. Instead a textbox is added as the third shape
            // at 0,0, listing each name with its length: 300 for the rectangle and 50 for the 30
            // by 40 line.
            Assert.Empty(Lines("btnLineLength"));

            Shape box = h.Shapes[3];
            Assert.Equal(new[] { 0f, 0f }, new[] { box.Left, box.Top });
            Assert.Equal(string.Format("所选线条长度\n{0}：\t300\n{1}：\t50", rect.Name, line.Name), box.TextFrame.TextRange.Text);
        }

        [Fact]
        public void BreakLinesByNodes_HideOptionKeepsOriginalHidden()
        {
            // The setting is shared, so the old value is restored in finally. This keeps a failing
            // run from changing the backup option seen by later tests.
            int option = CustomSettings.Default.BreaklineBackupOption;
            CustomSettings.Default.BreaklineBackupOption = 0; // BackupOption.Hide
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100);
            h.Select(shape);
            try
            {
                Lines("btnBreakLinesByNodes");
            }
            finally
            {
                CustomSettings.Default.BreaklineBackupOption = option;
            }

            // With Hide, the original stays but is hidden next to its two new lines, which makes
            // three shapes.
            Assert.Equal(3, h.Shapes.Count);
            Assert.Equal(MsoTriState.msoFalse, shape.Visible);
        }

        [Fact]
        public void SmoothLines_ZeroInShapesTextKeepsCorners()
        {
            Shape shape = h.Polyline(0, 0, 100, 0, 100, 100, 0, 100);
            // The text "0" in the shape changes the smoothing so that every segment becomes a
            // curve while the drawn outline stays the same.
            shape.TextFrame.TextRange.Text = "0";
            h.Select(shape);

            Assert.Equal(new[] { "完成" }, Lines("btnSmoothLines"));

            // Every control point lies on its node: curves that draw the same corners.
            Assert.Equal(new[] { "0,0", "100,0", "100,100", "0,100" }, Points(shape).Distinct().ToArray());
            Assert.All(Segments(shape), t => Assert.Equal(MsoSegmentType.msoSegmentCurve, t));
        }

        #endregion
    }
}

/*
 * Clicks the add-in's shape, edit-shape, SVG and mirror jobs through its BtnAddShapes_Click,
 * BtnEditShape_Click and BtnOther_Click handlers, on shapes built by TestHost, and collects the
 * message texts each job shows. Geometry is checked with Node, which reads a freeform node's
 * point, and with AssertBox, which compares bounds to one decimal. Jobs that need a file go
 * through WithFile, which waits for Mono's file dialog and then types the name or cancels. The
 * TestHost helpers WithDialog and Opened handle the jobs' own forms. Each test gets a new host and
 * temp folder, and Dispose closes every form still open and deletes the folder, so nothing carries
 * over to the next test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MiriRen.Core;
using MiriRen.UI;
using MiriRen.UI.ShapePages;
using MiriRen.UI.SubForm;
using MiriRen.UI.Tools;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using WelteRo.Win;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// The add-shape, edit-shape and SVG / mirror ribbon jobs, each clicked on shapes made here; dialogs are
    /// checked only for opening on the selection, file dialogs are answered with a file in a temp folder.
    /// </summary>
    public class ShapeSvgTests : IDisposable
    {
        private readonly TestHost h = new TestHost();
        /// <summary>
        /// A GUID in the folder name keeps runs and leftover folders apart.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ShapeSvgTests-" + Guid.NewGuid().ToString("N"));

        public ShapeSvgTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // ToList copies the list of open forms first, because closing a form changes OpenForms
            // while it is being enumerated.
            foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Directory.Delete(folder, true);
        }

        private List<string> Add(string id) { return TestHost.Messages(() => h.Addin.BtnAddShapes_Click(TestHost.Id(id))); }
        private List<string> Edit(string id) { return TestHost.Messages(() => h.Addin.BtnEditShape_Click(TestHost.Id(id))); }
        private List<string> Other(string id) { return TestHost.Messages(() => h.Addin.BtnOther_Click(TestHost.Id(id))); }

        /// <summary>
        /// Node indexes start at 1, and the point array is read from row 1, with x in column 1 and
        /// y in column 2.
        /// </summary>
        private static float[] Node(Shape s, int i)
        {
            float[,] p = (float[,])s.Nodes[i].Points;
            return new[] { p[1, 1], p[1, 2] };
        }

        private static void AssertBox(Shape s, float left, float top, float width, float height)
        {
            // Precision 1 rounds both values to one decimal before comparing, so small float drift
            // in computed geometry still passes.
            Assert.Equal(left, s.Left, 1);
            Assert.Equal(top, s.Top, 1);
            Assert.Equal(width, s.Width, 1);
            Assert.Equal(height, s.Height, 1);
        }

        /// <summary>
        /// Runs a job that opens an open or save file dialog and answers it with the file given, as a
        /// user typing the name and pressing Open/Save in Mono's dialog (no file: Cancel). The dialog
        /// opens in the folder last used, or on its desktop when that folder is gone, and takes no full
        /// path there: so the user first goes to the home folder (Personal).
        /// </summary>
        private static void WithFile(Action job, string file)
        {
            // As with a modal dialog, the timer ticks inside the file dialog's message loop while
            // job is blocked on it.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The file dialog is recognised by its form type name, DialogForm.
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (form == null) return;
                    timer.Stop();
                    if (file != null)
                    {
                        // The Personal entry sits one level down in the dialog's controls. OnClick
                        // is protected, so it is invoked by reflection to act as a click on it.
                        Control home = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == "Personal");
                        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(home, new object[] { EventArgs.Empty });
                        // The editable combo box is the file name field, and the path is typed
                        // into it.
                        form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    }
                    // A null file presses Cancel; otherwise the test presses whichever button the
                    // dialog has, Open or Save.
                    form.Controls.OfType<Button>().First(b => file == null ? b.Text == "Cancel" : b.Text == "Open" || b.Text == "Save").PerformClick();
                };
                timer.Start();
                job();
            }
        }

        #region 形状

        [Theory]
        [InlineData("btnAddRegularPolygon", typeof(FrmRegularPolygon))]
        [InlineData("btnAddLuoxuanxian", typeof(FrmAddLuoxuanxian))]
        [InlineData("btnCreatLinesBetweenShapes", typeof(FrmCreateLinesBetweenShapes))]
        [InlineData("btnSuperGradient", typeof(FrmSuperGradient))]
        [InlineData("btnDotGridSingleThread", typeof(FrmDotGridSingleThread))]
        [InlineData("btnDotGridMultThread", typeof(FrmDotGridMultThread))]
        public void DialogJobs_OpenTheirForm(string id, Type form)
        {
            // The dot grid and super gradient buttons go through the edit-shape handler; the
            // others go through the add-shape handler.
            if (id.StartsWith("btnDotGrid") || id == "btnSuperGradient") Edit(id); else Add(id);

            // Single fails if the job opened the form twice or not at all, and the form must be
            // visible.
            Assert.True(System.Windows.Forms.Application.OpenForms.Cast<Form>().Single(f => f.GetType() == form).Visible);
        }

        [Fact]
        public void DrawOvalr_CirclesFirstCentreThroughSecond()
        {
            // The centres are (100,100) and (130,140), 50 apart (30-40-50). A circle of radius 50
            // around the first centre therefore has bounds 50,50 100x100.
            h.Select(h.Rect(90, 90, 20, 20), h.Rect(120, 130, 20, 20));

            Add("btnDrawOvalr");

            // The new oval comes third, after the two selected rectangles.
            Shape oval = h.Shapes[3];
            Assert.Equal(MsoAutoShapeType.msoShapeOval, oval.AutoShapeType);
            AssertBox(oval, 50, 50, 100, 100);
            Assert.Equal(MsoTriState.msoFalse, oval.Fill.Visible);
        }

        [Fact]
        public void DrawOvald_CirclesOnDiameterBetweenCentres()
        {
            // The diameter runs from (100,100) to (130,140), which is 50 long, with its midpoint
            // at (115,120). That gives bounds 90,95 50x50.
            h.Select(h.Rect(90, 90, 20, 20), h.Rect(120, 130, 20, 20));

            Add("btnDrawOvald");

            AssertBox(h.Shapes[3], 90, 95, 50, 50);
        }

        [Fact]
        public void DrawOval3p_CirclesThroughThreeCentres()
        {
            // Centres (100,100), (200,100) and (100,200) form a right angle at the first one. The
            // circle through them is centred on the hypotenuse midpoint (150,150), with radius
            // sqrt(50²+50²) = sqrt(5000).
            h.Select(h.Rect(90, 90, 20, 20), h.Rect(190, 90, 20, 20), h.Rect(90, 190, 20, 20));

            Add("btnDrawOval3p");

            float r = (float)Math.Sqrt(5000);
            AssertBox(h.Shapes[4], 150 - r, 150 - r, 2 * r, 2 * r);
        }

        [Fact]
        public void DrawOval_WrongCountIsRefused()
        {
            h.Select(h.Rect(90, 90, 20, 20));

            // Each variant refuses a single shape with its own message and adds nothing, so only
            // the rectangle is left.
            Assert.Equal(new[] { "请选择两个对象，以选择的第一个对象为圆心" }, Add("btnDrawOvalr"));
            Assert.Equal(new[] { "请选择2个对象" }, Add("btnDrawOvald"));
            Assert.Equal(new[] { "请选择3个对象" }, Add("btnDrawOval3p"));
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void DialogJobs_CancelRemovesTheirPreview()
        {
            // Cancelling the dialog deletes the shape it was previewing, leaving only the
            // rectangle.
            Shape rect = h.Rect(90, 90, 20, 20);
            h.Select(rect);
            WithDialog<FrmAddCenterCircle>(() => Add("btnAddCenterCircle"), f => { }, "btnCancel");
            Assert.Equal(1, h.Shapes.Count);

            // A freeform is offset through a working copy, which goes too.
            rect.Delete();
            h.Select(h.Polyline(100, 100, 200, 100, 200, 200));
            WithDialog<FrmOffsetLine>(() => Other("btnLineOffset"), f => { }, "btnCancel");
            Assert.Equal(1, h.Shapes.Count);
        }

        [Fact]
        public void AddConnectedLine_JoinsCentresInSelectionOrder()
        {
            // The centres (100,100), (300,100) and (200,200) become three nodes in selection
            // order, not position order. The resulting line is left selected and unfilled.
            h.Select(h.Rect(90, 90, 20, 20), h.Rect(290, 90, 20, 20), h.Rect(190, 190, 20, 20));

            Add("btnAddConnectedLine");

            Shape line = h.App.ActiveWindow.Selection.ShapeRange[1];
            Assert.Equal(MsoShapeType.msoFreeform, line.Type);
            Assert.Equal(3, line.Nodes.Count);
            Assert.Equal(new[] { 300f, 100f }, Node(line, 2));
            Assert.Equal(new[] { 200f, 200f }, Node(line, 3));
            Assert.Equal(MsoTriState.msoFalse, line.Fill.Visible);
        }

        [Fact]
        public void CreatShapeByCenters_FollowsCurvesOfLastShapeBetweenItsNodes()
        {
            Shape oval = h.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 100, 100, 200, 200);
            oval.Line.Weight = 3;
            // Markers near three successive vertices of the oval's outline.
            Shape[] marks = new Shape[3];
            // Each curve segment adds three nodes, so nodes 1, 4 and 7 are successive vertices.
            // Each 10x10 marker starts with its centre half a point right of and half a point
            // above its vertex.
            for (int i = 0; i < 3; i++)
            {
                float[] p = Node(oval, 1 + 3 * i);
                marks[i] = h.Rect(p[0] - 4.5f, p[1] - 5.5f, 10, 10);
            }
            // The oval goes last, as the path whose outline the markers are matched against.
            h.Select(marks[0], marks[1], marks[2], oval);

            Add("btnCreatShapeByCenters");

            // Shapes 1 to 4 are the oval and the three markers, so the built path is the fifth
            // shape.
            Shape path = h.Shapes[5];
            Assert.Equal(MsoShapeType.msoFreeform, path.Type);
            // Two quarter arcs of the oval: 1 + 3 + 3 nodes, and the markers snapped onto the vertices.
            Assert.Equal(7, path.Nodes.Count);
            Assert.Equal(MsoSegmentType.msoSegmentCurve, path.Nodes[7].SegmentType);
            Assert.Equal(Node(oval, 7), Node(path, 7));
            // The second marker's centre now matches its vertex's x, having started half a point
            // off.
            Assert.Equal(Node(oval, 4)[0], marks[1].Left + 5, 2);
            // The path keeps the oval's 3 pt line weight.
            Assert.Equal(3, path.Line.Weight);
        }

        [Fact]
        public void CreatShapeByCenters_NeedsVectorLast()
        {
            Shape line = h.Shapes.AddLine(0, 0, 100, 100);
            // With a straight line last, the job refuses, and the message asks for at least three
            // shapes with a vector shape last.
            h.Select(h.Rect(0, 0, 10, 10), h.Rect(50, 0, 10, 10), line);

            Assert.Equal(new[] { "请至少选择 3 个对象，要求最后一个为矢量" }, Add("btnCreatShapeByCenters"));
        }

        #endregion

        #region 编辑形状

        [Fact]
        public void RoundCornerTool_RoundsEveryCornerWithSavedRadius()
        {
            // With the form off, the job rounds at once using the saved 1 cm radius. Both settings
            // are restored in finally before any assert runs.
            bool showForm = CustomSettings.Default.RoundCornerShowForm;
            float radius = CustomSettings.Default.RoundCornerRadiusCM;
            CustomSettings.Default.RoundCornerShowForm = false;
            CustomSettings.Default.RoundCornerRadiusCM = 1;
            Shape rect = h.Rect(100, 100, 200, 100);
            rect.Fill.ForeColor.RGB = 0x00FF00;
            h.Select(rect);
            try
            {
                Edit("btnRoundCornerTool");
            }
            finally
            {
                CustomSettings.Default.RoundCornerShowForm = showForm;
                CustomSettings.Default.RoundCornerRadiusCM = radius;
            }

            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            AssertBox(result, 100, 100, 200, 100);
            Assert.Equal(0x00FF00, result.Fill.ForeColor.RGB);
            // Each rounded corner brings curve nodes in threes, so dividing the count of
            // curve-segment nodes by three gives four corners.
            Assert.Equal(4, Enumerable.Range(1, result.Nodes.Count).Count(i => result.Nodes[i].SegmentType == MsoSegmentType.msoSegmentCurve) / 3);
            // The top edge now starts 1 cm (28.35 pt) in from the corner.
            Assert.Contains(Enumerable.Range(1, result.Nodes.Count), i => Math.Abs(Node(result, i)[0] - 128.35) < 0.1 && Math.Abs(Node(result, i)[1] - 100) < 0.01);
        }

        [Fact]
        public void RoundCornerTool_OpensDialogOnSelectedFreeform()
        {
            bool showForm = CustomSettings.Default.RoundCornerShowForm;
            CustomSettings.Default.RoundCornerShowForm = true;
            // Four points, with the last one on the first, make a closed triangle.
            Shape triangle = h.Polyline(100, 100, 200, 100, 150, 200, 100, 100);
            triangle.Name = "三角";
            h.Select(triangle);
            try
            {
                Edit("btnRoundCornerTool");
            }
            finally
            {
                CustomSettings.Default.RoundCornerShowForm = showForm;
            }

            FrmRoundCornerTool form = Opened<FrmRoundCornerTool>();
            Assert.Equal("三角", Get<Control>(form, "labelStatus").Text);
            // One entry per vertex of the closed path.
            Assert.Equal(4, (Get<ComboBox>(form, "comboBox1")).Items.Count);
        }

        [Fact]
        public void CrossPoint_MarksEachCrossingWithRedDot()
        {
            // The outlines 100..200 and 150..250 cross at (150,200) and (200,150). Each 8x8 dot is
            // centred on a crossing, so its box starts 4 pt up and to the left of it.
            h.Select(h.Rect(100, 100, 100, 100), h.Rect(150, 150, 100, 100));

            List<string> texts = Edit("btnCrossPoint");

            // The single message starts with the crossing count, 2.
            Assert.StartsWith("共找到 2个交点", texts.Single());
            Shape group = h.Shapes[3];
            Assert.Equal(MsoShapeType.msoGroup, group.Type);
            List<Shape> dots = group.GroupItems.Cast<Shape>().OrderBy(s => s.Left).ToList();
            AssertBox(dots[0], 146, 196, 8, 8);
            AssertBox(dots[1], 196, 146, 8, 8);
            // Office stores colour as red plus green×256 plus blue×65536, so 0x0000FF is red.
            Assert.Equal(0x0000FF, dots[0].Fill.ForeColor.RGB);
        }

        [Fact]
        public void EditJobs_RefuseWhatTheyCannotUse()
        {
            // With nothing selected, each edit job refuses with its own message and adds nothing.
            h.App.ActiveWindow.Selection.Unselect();
            Assert.Equal(new[] { "请选择矢量形状" }, Edit("btnCrossPoint"));
            Assert.Equal(new[] { "请选择三个以上的对象" }, Edit("btnLowPoly"));
            Assert.Equal(new[] { "请选择文本框" }, Edit("btnSplitWords"));
            h.Select(h.Rect(0, 0, 10, 10));
            Assert.Equal(new[] { "请选择一个文本框" }, Edit("btnSplitWords"));
            // One shape, or two, give no triangle.
            Assert.Equal(new[] { "请选择三个以上的对象" }, Edit("btnLowPoly"));
            h.Select(h.Shapes[1], h.Rect(50, 0, 10, 10));
            Assert.Equal(new[] { "请选择三个以上的对象" }, Edit("btnLowPoly"));
            // Only the first rectangle and the one added here exist; none of the refused jobs
            // created a shape.
            Assert.Equal(2, h.Shapes.Count);
        }

        [Fact]
        public void LowPoly_ColoursTrianglesFromFirstShapeAroundThem()
        {
            // The first selected shape supplies the colour. The centres of the four 10x10 markers
            // give two triangles, each a closed path of four nodes, filled opaque with the first
            // shape's red.
            Shape picture = h.Rect(100, 100, 200, 200);
            picture.Fill.ForeColor.RGB = 0x0000FF;
            Shape[] points = { h.Rect(120, 120, 10, 10), h.Rect(260, 130, 10, 10), h.Rect(250, 260, 10, 10), h.Rect(130, 250, 10, 10) };
            h.Select(new[] { picture }.Concat(points).ToArray());

            // A successful run shows no message.
            Assert.Empty(Edit("btnLowPoly"));

            Shape group = h.Shapes.Cast<Shape>().Single(s => s.Type == MsoShapeType.msoGroup);
            Assert.Equal(2, group.GroupItems.Count);
            Assert.All(group.GroupItems.Cast<Shape>(), t =>
            {
                Assert.Equal(4, t.Nodes.Count);
                Assert.Equal(0x0000FF, t.Fill.ForeColor.RGB);
                Assert.Equal(0, t.Fill.Transparency);
            });
        }

        [Fact]
        public void SplitWords_MakesOneBoxPerCharacterInARow()
        {
            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 100, 300, 40);
            text.TextFrame.TextRange.Text = "AB";
            h.Select(text);

            Edit("btnSplitWords");

            Assert.Equal(3, h.Shapes.Count);
            // The original box stays first, and one box per character follows in text order.
            Shape a = h.Shapes[2], b = h.Shapes[3];
            Assert.Equal("A", a.TextFrame.TextRange.Text);
            Assert.Equal("B", b.TextFrame.TextRange.Text);
            Assert.Equal(a.Top, b.Top);
            // B starts where A ends, within one point to allow for rounding.
            Assert.InRange(b.Left, a.Left + a.Width - 1, a.Left + a.Width);
        }

        #endregion

        #region SVG

        /// <summary>
        /// Every SVG test overwrites in.svg with a 300x200 root in the SVG namespace.
        /// </summary>
        private string Svg(string body)
        {
            string file = Path.Combine(folder, "in.svg");
            File.WriteAllText(file, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"300\" height=\"200\">" + body + "</svg>");
            return file;
        }

        [Fact]
        public void ImportSVG_AddsShapeForEachElement()
        {
            // The circle sits inside a group, so nested elements are read too. The last path holds
            // two closed subpaths.
            string file = Svg("<rect x=\"10\" y=\"20\" width=\"100\" height=\"50\" fill=\"#ff0000\"/><g><circle cx=\"200\" cy=\"100\" r=\"30\"/></g>"
                + "<path d=\"M 50 10 A 20 20 0 0 1 90 10\"/><path d=\"M 10 10 L 50 10 L 50 50 z m 60 0 l 20 0 l 0 20 z\"/>");

            WithFile(() => Other("btnImportSVG"), file);

            Assert.Equal(4, h.Shapes.Count);
            AssertBox(h.Shapes[1], 10, 20, 100, 50);
            // SVG #ff0000 reads as 0x0000FF in Office's colour value, with red in the low byte.
            Assert.Equal(0x0000FF, h.Shapes[1].Fill.ForeColor.RGB);
            Assert.Equal(MsoAutoShapeType.msoShapeOval, h.Shapes[2].AutoShapeType);
            // A circle at cx 200, cy 100 with r 30 gives bounds 170,70 60x60.
            AssertBox(h.Shapes[2], 170, 70, 60, 60);
            // The arc's seven values make curves from 50,10 to 90,10.
            Shape arc = h.Shapes[3];
            Assert.Equal(new[] { 50f, 10f }, Node(arc, 1));
            Assert.Equal(MsoSegmentType.msoSegmentCurve, arc.Nodes[2].SegmentType);
            Assert.Equal(new[] { 90f, 10f }, Node(arc, arc.Nodes.Count));
            // The relative m after z is measured from the first subpath's start.
            Assert.Equal(new[] { 70f, 10f }, Node(h.Shapes[4], 5));
        }

        [Fact]
        public void ImportSVG_ReadsPathDataAsSvgDoes()
        {
            string file = Svg("<path d=\"M 10 10 40 10 40 40 z\"/><path d=\"M 100 100 Q 130 40 160 100 t 60 0\"/>"
                + "<path d=\"M 200 100 A 10 10 0 0 1 260 100 a 5 5 0 0 1 0 0\"/><polygon points=\"300,10 350,10 325,50\"/><path d=\"M 10 150 l.5.5 20 0 0 20 z\"/>");

            WithFile(() => Other("btnImportSVG"), file);

            Assert.Equal(5, h.Shapes.Count);
            // The pairs after M are lines of the same shape.
            Assert.Equal(4, h.Shapes[1].Nodes.Count);
            Assert.Equal(new[] { 40f, 40f }, Node(h.Shapes[1], 3));
            // Q's cubic control points lie two thirds of the way to 130,40; the relative t mirrors it to 190,160.
            Assert.Equal(new[] { 120f, 60f, 140f, 60f, 180f, 140f, 200f, 140f, 220f, 100f },
                new[] { 2, 3, 5, 6, 7 }.SelectMany(i => Node(h.Shapes[2], i)).ToArray());
            // Radii too small for the chord grow to half of it, so the arc tops out at 230,70; the arc back to its
            // own start is left out.
            Assert.Equal(7, h.Shapes[3].Nodes.Count);
            Assert.Equal(new[] { 230f, 70f }, Node(h.Shapes[3], 4));
            // The open polygon closes back to its first point.
            Assert.Equal(new[] { 300f, 10f }, Node(h.Shapes[4], 4));
            // ".5.5" is two numbers.
            Assert.Equal(new[] { 10.5f, 150.5f }, Node(h.Shapes[5], 2));
        }

        [Fact]
        public void ImportSVG_ReadsDotDecimalsOnCommaCulture()
        {
            // German culture uses a comma for decimals, so parsing with the current culture would
            // misread 10.5. The previous culture is restored in finally.
            string file = Svg("<path d=\"M 10.5 10 A 20.5 20.5 0 0 1 51.5 10\" stroke=\"#000000\" stroke-width=\"1.5\"/>");
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                WithFile(() => Other("btnImportSVG"), file);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }

            Shape arc = h.Shapes[1];
            Assert.Equal(new[] { 10.5f, 10f }, Node(arc, 1));
            // The arc from 10.5,10 to 51.5,10 with radius 20.5 spans a 41-wide chord, so it is a
            // half circle. With sweep flag 1 it bows up to 10 - 20.5 = -10.5 at node 4.
            Assert.Equal(-10.5f, Node(arc, 4)[1], 1);
            Assert.Equal(1.5f, arc.Line.Weight);
        }

        [Fact]
        public void ImportSVG_TakesFillAndStrokeFromNearestGroup()
        {
            // The first rect takes fill and stroke from its group. The second takes red fill from
            // the inner group rather than the outer none, and its own stroke none hides the line.
            string file = Svg("<g fill=\"#00ff00\" stroke=\"#0000ff\"><rect width=\"10\" height=\"10\"/></g>"
                + "<g fill=\"none\"><g fill=\"#ff0000\"><rect width=\"10\" height=\"10\" stroke=\"none\"/></g></g>");

            WithFile(() => Other("btnImportSVG"), file);

            Shape a = h.Shapes[1], b = h.Shapes[2];
            Assert.Equal(0x00FF00, a.Fill.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoTrue, a.Line.Visible);
            // Stroke #0000ff reads as 0xFF0000 in Office's order.
            Assert.Equal(0xFF0000, a.Line.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoTrue, b.Fill.Visible);
            Assert.Equal(0x0000FF, b.Fill.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoFalse, b.Line.Visible);
        }

        [Fact]
        public void EnditableSvg_GroupsImportedShapesAndSelectsThem()
        {
            string file = Svg("<rect x=\"10\" y=\"20\" width=\"100\" height=\"50\"/><polygon points=\"0,0 50,0 25,40\"/>");

            // After import the two shapes end up in one group, and that group is left selected.
            WithFile(() => Other("btnEnditableSvg"), file);

            Shape group = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(MsoShapeType.msoGroup, group.Type);
            Assert.Equal(2, group.GroupItems.Count);
            Assert.Same(group, h.App.ActiveWindow.Selection.ShapeRange[1]);
        }

        [Fact]
        public void Convert2Svg_SavesShapeOutlineAsPath()
        {
            // An 80x40 rectangle goes into a 100x60 canvas, so the path starts 10 in from each
            // edge, at 10,10.
            h.Select(h.Rect(100, 100, 80, 40));
            string file = Path.Combine(folder, "shape.svg");

            WithFile(() => Other("btnConvert2Svg"), file);

            XElement svg = XDocument.Load(file).Root;
            Assert.Equal("100", svg.Attribute("width").Value);
            Assert.Equal("60", svg.Attribute("height").Value);
            XElement path = svg.Elements().Single();
            Assert.Equal("path", path.Name.LocalName);
            Assert.Equal("M 10 10 L 90 10 L 90 50 L 10 50 L 10 10 Z", path.Attribute("d").Value.Trim());
            // The freeform copy the path was read from is gone.
            Assert.Equal(MsoShapeType.msoAutoShape, h.Shapes.Cast<Shape>().Single().Type);
        }

        [Fact]
        public void ExportSVG_WritesSelectedShapesInTheirBounds()
        {
            Shape a = h.Rect(100, 100, 80, 40);
            a.Line.Visible = MsoTriState.msoFalse;
            a.Fill.ForeColor.RGB = 0x0000FF;
            Shape hollow = h.Rect(120, 110, 10, 10);
            hollow.Fill.Visible = MsoTriState.msoFalse;
            Shape line = h.Shapes.AddLine(100, 200, 300, 200);
            line.Line.Weight = 2;
            h.Select(a, hollow, line);
            string file = Path.Combine(folder, "export.svg");

            WithFile(() => Other("btnExportSVG"), file);

            XElement svg = XDocument.Load(file).Root;
            // The margin comes from settings, so the expected sizes are computed from it. The
            // shapes span x 100..300 and y 100..200, and the line's half weight of 1 adds 1 at
            // each end and below.
            int margin = CustomSettings.Default.SvgMargin;
            // The line's half weight widens the bounds.
            Assert.Equal((202 + 2 * margin).ToString(), svg.Attribute("width").Value);
            Assert.Equal((101 + 2 * margin).ToString(), svg.Attribute("height").Value);
            // Elements follow selection order: the rectangles become paths and the straight line
            // becomes a line element.
            Assert.Equal(new[] { "path", "path", "line" }, svg.Elements().Select(e => e.Name.LocalName).ToArray());
            Assert.Equal("#FF0000", svg.Elements().First().Attribute("fill").Value.ToUpper());
            // The unfilled rectangle is written with fill none.
            Assert.Equal("none", svg.Elements().ElementAt(1).Attribute("fill").Value);
            // The line's y of 200 is 100 below the bounds' top of 100, shifted down by the margin.
            Assert.Equal((100 + margin).ToString(), svg.Elements().Last().Attribute("y1").Value);
        }

        [Fact]
        public void SvgJobs_CancelledOrNoShapeDoNothing()
        {
            // With nothing selected both export jobs refuse. Cancelling the import dialog adds no
            // shape.
            Assert.Equal(new[] { "请选择矢量形状" }, Other("btnConvert2Svg"));
            Assert.Equal(new[] { "请选择要导出的形状" }, Other("btnExportSVG"));
            WithFile(() => Other("btnImportSVG"), null);
            Assert.Equal(0, h.Shapes.Count);
        }

        #endregion

        #region 线条与镜像

        [Fact]
        public void LineExpand_TurnsStrokeIntoFilledOutline()
        {
            // A 200 pt line of weight 10 becomes a filled outline reaching 5 pt to each side, so
            // its bounds are 100,95 200x10.
            Shape line = h.Shapes.AddLine(100, 100, 300, 100);
            line.Line.Weight = 10;
            h.Select(line);

            Other("btnLineExpand");

            Shape outline = h.App.ActiveWindow.Selection.ShapeRange[1];
            Assert.Equal(MsoShapeType.msoFreeform, outline.Type);
            AssertBox(outline, 100, 95, 200, 10);
            // The original line stays alongside its outline.
            Assert.Equal(2, h.Shapes.Count);
        }

        [Fact]
        public void LineExpand_OutlinesPathWithShortFirstSegment()
        {
            Shape path = h.Polyline(100, 100, 100.5f, 100, 300, 100, 300, 200);
            path.Line.Weight = 10;
            h.Select(path);

            Other("btnLineExpand");

            Assert.Equal(2, h.Shapes.Count);
            // The outline spans 100.5 to 305 across and 95 to 200 down: 5 pt beyond the path at
            // the right and top, despite the half-point first segment.
            AssertBox(h.Shapes[2], 100.5f, 95, 204.5f, 105);
        }

        [Fact]
        public void LineExpand_MitresClosedPathFromLineIntoCurve()
        {
            // From (100, 100) a curve bulges left down to (100, 300); a line goes back up.
            FreeformBuilder builder = h.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, 100, 100);
            // Control points (0,100) and (0,300) pull the curve left. At its midpoint x = 100/8 +
            // 0 + 0 + 100/8 = 25.
            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 0, 100, 0, 300, 100, 300);
            builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 100, 100);
            Shape path = builder.ConvertToShape();
            path.Line.Weight = 10;
            path.Line.JoinStyle = MsoLineJoinStyle.msoLineJoinMiter;
            h.Select(path);

            Other("btnLineExpand");

            // Both corners of the outer side are mitred, 5 pt out from the path on each side.
            string[] nodes = TestHost.Points(h.Shapes[2]);
            Assert.Contains("105,95", nodes);
            Assert.Contains("105,305", nodes);
            // Left is 25 - 5 = 20 and right is 100 + 5 = 105, giving width 85. Top and bottom sit
            // 5 beyond 100 and 300.
            AssertBox(h.Shapes[2], 20, 95, 85, 210);
        }

        [Fact]
        public void LineOffset_KeepsOffsetLinesOnOk()
        {
            Shape rect = h.Rect(100, 100, 100, 100);
            h.Select(rect);

            WithDialog<FrmOffsetLine>(() => Other("btnLineOffset"), f => { }, "btnOK");

            // The rectangle itself is offset (no working copy), and the offset outline stays, 10 pt off each side.
            Assert.Equal(2, h.Shapes.Count);
            Assert.Equal(MsoShapeType.msoAutoShape, rect.Type);
            Shape mark = h.Shapes[2];
            Assert.Equal(MsoShapeType.msoFreeform, mark.Type);
            Assert.Equal(20, Math.Abs(mark.Width - 100), 1);
        }

        [Theory]
        [InlineData("btnMirrorLeftRight", 140f, 50f, MsoTriState.msoTrue, MsoTriState.msoFalse, 0f)]
        [InlineData("btnMirrorUpDown", 40f, 140f, MsoTriState.msoFalse, MsoTriState.msoTrue, 0f)]
        [InlineData("btnMirrorCenter", 140f, 140f, MsoTriState.msoFalse, MsoTriState.msoFalse, 180f)]
        [InlineData("btnMirrorCustom", 140f, 50f, MsoTriState.msoTrue, MsoTriState.msoFalse, 0f)]
        public void Mirror_CopiesAcrossLastShape(string id, float left, float top, MsoTriState flipH, MsoTriState flipV, float rotation)
        {
            // The item spans x 40..60 and y 50..60. The centre rectangle's centre and the custom
            // axis both lie at x = 100 (and y = 100 for the rectangle). Reflecting gives 200 - 60
            // = 140 on each mirrored axis. The centre mirror reflects both axes and shows up as a
            // 180° rotation rather than as flips.
            Shape item = h.Rect(40, 50, 20, 10);
            Shape mirror = id == "btnMirrorCustom" ? h.Shapes.AddLine(100, 0, 100, 200) : h.Rect(90, 90, 20, 20);
            h.Select(item, mirror);

            Other(id);

            Shape copy = h.Shapes[3];
            AssertBox(copy, left, top, 20, 10);
            Assert.Equal(flipH, copy.HorizontalFlip);
            Assert.Equal(flipV, copy.VerticalFlip);
            Assert.Equal(rotation, copy.Rotation % 360, 1);
            // A dashed guide for all but the custom axis.
            Assert.Equal(id == "btnMirrorCustom" ? 3 : 4, h.Shapes.Count);
        }

        [Fact]
        public void MirrorFour_CopiesIntoEachQuarterWithTwoGuides()
        {
            h.Select(h.Rect(40, 50, 20, 10), h.Rect(90, 90, 20, 20));

            Other("btnMirrorFour");

            // The item and the centre are skipped. The next three shapes are the copies, sorted by
            // top then left into top-right, bottom-left and bottom-right.
            List<Shape> copies = h.Shapes.Cast<Shape>().Skip(2).Take(3).OrderBy(s => s.Top).ThenBy(s => s.Left).ToList();
            Assert.Equal(new[] { 140f, 40f, 140f }, copies.Select(s => s.Left).ToArray());
            Assert.Equal(new[] { 50f, 140f, 140f }, copies.Select(s => s.Top).ToArray());
            // The two dashed guides come after the copies.
            List<Shape> guides = h.Shapes.Cast<Shape>().Skip(5).ToList();
            Assert.Equal(2, guides.Count);
            Assert.All(guides, g => Assert.Equal(MsoLineDashStyle.msoLineDash, g.Line.DashStyle));
        }

        [Fact]
        public void Mirror_RefusesWithoutCentreOrWithNonLineAxis()
        {
            Shape item = h.Rect(40, 50, 20, 10);
            h.Select(item);
            // One shape has no mirror centre. Below, a rectangle is refused as the custom axis.
            // Neither case adds a shape.
            Assert.Equal(new[] { "至少选择两个对象，最后一个为镜像中心" }, Other("btnMirrorLeftRight"));

            h.Select(item, h.Rect(90, 90, 20, 20));
            Assert.Equal(new[] { "自定义的镜像轴要求为直线" }, Other("btnMirrorCustom"));
            Assert.Equal(2, h.Shapes.Count);
        }

        #endregion
    }
}

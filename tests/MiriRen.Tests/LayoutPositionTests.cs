/*
 * Runs the add-in's layer, layout, align and distribute commands the way the ribbon does. Each
 * test builds shapes on one TestHost slide and sets the selection, whose order many commands
 * depend on. It then calls the matching handler on h.Addin for a named button and checks z-order,
 * selection, geometry or the messages shown. Named gives shapes known names in stacking order,
 * Stack reads the z-order back bottom to top, and Selected reads the current selection, so layer
 * results can be written as lists of names. Error cases assert the exact message and that the
 * slide is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using MiriRen.UI;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// The layer / layout jobs and the align / position / distribute jobs, each run through the
    /// add-in's ribbon callback on shapes made here and checked on the slide and the selection.
    /// </summary>
    public class LayoutPositionTests
    {
        /// <summary>
        /// A new instance is built for each test, so every test gets its own host and slide.
        /// </summary>
        private readonly TestHost h = new TestHost();

        private Shape[] Named(params string[] names)
        {
            // Rectangles are placed in a row at x = 0, 10, 20 and so on, in creation order. The
            // first name is therefore lowest in the stack.
            return names.Select((n, i) =>
            {
                Shape s = h.Rect(10 * i, 10, 10, 10);
                s.Name = n;
                return s;
            }).ToArray();
        }

        private string[] Stack()
        {
            // Names ordered by ZOrderPosition, bottom first.
            return h.Shapes.Cast<Shape>().OrderBy(s => s.ZOrderPosition).Select(s => s.Name).ToArray();
        }

        private Shape[] Selected()
        {
            return h.App.ActiveWindow.Selection.ShapeRange.ToArray();
        }

        #region 图层

        [Fact]
        public void BlankLayout_GivesSelectedSlidesBlankLayout()
        {
            Presentation pres = h.App.ActivePresentation;
            // The slide is inserted as number 2 on the second custom layout, which gives it two
            // placeholders.
            Slide slide = pres.Slides.AddSlide(2, pres.SlideMaster.CustomLayouts[2]);
            Assert.Equal(2, slide.Shapes.Count);
            h.App.ActiveWindow.Selection.SelectSlides(new[] { slide });

            h.Addin.BtnLayouts_Click(TestHost.Id("btnBlankLayout"));

            // The slide must end on the master's seventh custom layout with no shapes left, which
            // this test takes as the blank layout.
            Assert.Same(pres.SlideMaster.CustomLayouts[7], slide.CustomLayout);
            Assert.Equal(0, slide.Shapes.Count);
        }

        [Fact]
        public void ConvertPlaceholder_TextboxBecomesLayoutBodyPlaceholder()
        {
            // The text box at (100,120) must become a body placeholder in the same place. The
            // slide's layout gains one shape holding the text.
            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 120, 200, 50);
            text.TextFrame.TextRange.Text = "标题";
            h.Select(text);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnLayouts_Click(TestHost.Id("btnConvertPlaceholder")));

            // No message is shown when every selected shape is converted.
            Assert.Empty(texts);
            Shape placeholder = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(MsoShapeType.msoPlaceholder, placeholder.Type);
            Assert.Equal(PpPlaceholderType.ppPlaceholderBody, placeholder.PlaceholderFormat.Type);
            Assert.Equal(100, placeholder.Left, 1);
            Assert.Equal(120, placeholder.Top, 1);
            Shape inLayout = h.Slide.CustomLayout.Shapes.Cast<Shape>().Single();
            Assert.Equal("标题", inLayout.TextFrame.TextRange.Text);
        }

        [Fact]
        public void ConvertPlaceholder_TextAndPicturePlaceholdersBecomeNormalInTheirLayers()
        {
            Presentation pres = h.App.ActivePresentation;
            // The ninth custom layout gives the slide three placeholders: title, picture holder
            // and body, in that order.
            h.Slide.CustomLayout = pres.SlideMaster.CustomLayouts[9];
            Shape title = h.Shapes[1], holder = h.Shapes[2], body = h.Shapes[3];
            title.TextFrame.TextRange.Text = "标题";
            // A 4×4 red bitmap is written to a temp file to fill the picture holder.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap red = new Bitmap(4, 4))
            {
                using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
                red.Save(file);
            }
            // AddPicture with the empty picture placeholder selected puts the picture into it.
            h.Select(holder);
            h.Shapes.AddPicture(file, MsoTriState.msoFalse, MsoTriState.msoTrue, 0, 0, -1, -1);
            // Title and filled holder are selected, and the body is left out.
            h.Select(title, holder);

            Assert.Empty(TestHost.Messages(() => h.Addin.BtnLayouts_Click(TestHost.Id("btnConvertPlaceholder"))));

            Assert.Equal(3, h.Shapes.Count);
            // Still three shapes: the title is now a text box keeping its text and left edge, and
            // the filled holder is a picture with the exact frame below.
            Shape textbox = h.Shapes[1], picture = h.Shapes[2];
            Assert.Equal(MsoShapeType.msoTextBox, textbox.Type);
            Assert.Equal("标题", textbox.TextFrame.TextRange.Text);
            Assert.Equal(66, textbox.Left, 1);
            Assert.Equal(MsoShapeType.msoPicture, picture.Type);
            Assert.Equal(new[] { 408.75f, 77.75f, 486.75f, 383.6f }, new[] { picture.Left, picture.Top, picture.Width, picture.Height });
            // Exporting the picture and reading its middle pixel shows that the image content came
            // through, not only its frame.
            picture.Export(file, PpShapeFormat.ppShapeFormatPNG);
            using (Bitmap image = new Bitmap(file)) Assert.Equal(Color.Red.ToArgb(), image.GetPixel(image.Width / 2, image.Height / 2).ToArgb());
            // The unselected body is the same object, still in third place.
            Assert.Same(body, h.Shapes[3]);
        }

        [Fact]
        public void ConvertPlaceholder_OtherShapesAreCountedAndReported()
        {
            Shape rect = h.Rect(10, 10, 20, 20);
            h.Select(rect);
            // A rectangle alone yields two messages: first the notice that only text boxes and
            // pictures are handled, then the report that nothing was converted.
            Assert.Equal(new[] { "此功能只支持文本框和图片，其他对象将忽略", "没有对象进行转换" },
                TestHost.Messages(() => h.Addin.BtnLayouts_Click(TestHost.Id("btnConvertPlaceholder"))));

            Shape text = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 120, 200, 50);
            // With a text box added, the notice still comes first. The second message counts the
            // one rectangle left unconverted.
            h.Select(rect, text);
            Assert.Equal(new[] { "此功能只支持文本框和图片，其他对象将忽略", "转换成功！\n未转换的对象的数量为：1 个" },
                TestHost.Messages(() => h.Addin.BtnLayouts_Click(TestHost.Id("btnConvertPlaceholder"))));
            // The rectangle keeps first place on the slide.
            Assert.Same(rect, h.Shapes[1]);
        }

        [Fact]
        public void OrderShapeBySelection_StacksInClickOrder()
        {
            // The stack is A B C D, and the shapes are clicked D, A, C.
            Shape[] s = Named("A", "B", "C", "D");
            h.Select(s[3], s[0], s[2]);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnOrderShapeBySelection"));

            // The selected shapes' slots 1, 3 and 4 are refilled in click order, D, A, C, while
            // unselected B keeps slot 2.
            Assert.Equal(new[] { "D", "B", "A", "C" }, Stack());
        }

        [Fact]
        public void OrderByName_StacksSelectedInNameOrder()
        {
            // Selected b, c and a hold slots 1, 3 and 4, and x is not selected.
            Shape[] s = Named("b", "x", "c", "a");
            h.Select(s[0], s[2], s[3]);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnOrderByName"));

            // Sorted by name, the selected shapes refill their slots as a, b, c, and x stays in
            // slot 2.
            Assert.Equal(new[] { "a", "x", "b", "c" }, Stack());
        }

        [Fact]
        public void ReverseAllLayers_ReversesStack()
        {
            // Nothing is selected, and the whole slide's stack is reversed.
            Named("A", "B", "C", "D");

            h.Addin.BtnLayouts_Click(TestHost.Id("btnReverseAllLayers"));

            Assert.Equal(new[] { "D", "C", "B", "A" }, Stack());
        }

        [Fact]
        public void ReverseSelection_ReversesSelectionOrder()
        {
            Shape[] s = Named("A", "B", "C");
            // A, B and C are selected in that order, so the selection reads back as C, B, A.
            h.Select(s);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnReverseSelection"));

            Assert.Equal(new[] { "C", "B", "A" }, Selected().Select(x => x.Name).ToArray());
        }

        [Fact]
        public void SelectLayersBetween_SelectsVisibleShapesFromUpperToLower()
        {
            Shape[] s = Named("A", "B", "C", "D", "E");
            s[2].Visible = MsoTriState.msoFalse;
            // D and A are the two ends. The range A to D without hidden C is A, B, D, listed from
            // the upper end down.
            h.Select(s[3], s[0]);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnSelectLayersBetween"));

            Assert.Equal(new[] { "D", "B", "A" }, Selected().Select(x => x.Name).ToArray());
        }

        [Fact]
        public void SelectShapeRegion_SelectsShapesCentredInsideAndHidesRegion()
        {
            Shape inside = h.Rect(140, 140, 20, 20);
            // Its centre (107,107) lies inside the oval's bounding box but 60.8 from the circle
            // centre (150,150), beyond radius 50. The region is therefore judged by its outline,
            // not its box.
            Shape corner = h.Rect(102, 102, 10, 10);
            Shape outside = h.Rect(400, 100, 20, 20);
            Shape region = h.Oval(100, 100, 100, 100);
            h.Select(region);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnSelectShapeRegion"));

            // Only inside is selected. The region is hidden, and the other shapes keep their
            // visibility.
            Assert.Equal(new[] { inside }, Selected());
            Assert.Equal(MsoTriState.msoFalse, region.Visible);
            Assert.Equal(MsoTriState.msoTrue, corner.Visible);
            Assert.Equal(MsoTriState.msoTrue, outside.Visible);
        }

        [Fact]
        public void DeleteOuterShape_DeletesShapesCentredOutsideLastSelected()
        {
            Shape inside = h.Rect(140, 140, 20, 20);
            Shape outside = h.Rect(400, 100, 20, 20);
            Shape untouched = h.Rect(600, 100, 20, 20);
            // A closed triangle (100,100), (200,100), (150,200); as the last selected shape it is
            // the boundary. At y = 150 its inside spans x 125 to 175, so inside's centre (150,150)
            // falls within it.
            Shape boundary = h.Polyline(100, 100, 200, 100, 150, 200, 100, 100);
            h.Select(inside, outside, boundary);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnDeleteOuterShape"));

            // Only selected shapes are judged. outside, centred at (410,110), is deleted, but
            // untouched stays because it was never selected.
            Assert.Equal(new[] { inside, untouched, boundary }, h.Shapes.Cast<Shape>().ToArray());
        }

        [Fact]
        public void DeleteOuterShape_OneShapeIsBoundaryForWholeSlide()
        {
            Shape inside = h.Rect(140, 140, 20, 20);
            h.Rect(400, 100, 20, 20);
            Shape boundary = h.Oval(100, 100, 100, 100);
            // With only the boundary selected, every shape on the slide is judged, so the
            // unselected rectangle at 400 is deleted.
            h.Select(boundary);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnDeleteOuterShape"));

            Assert.Equal(new[] { inside, boundary }, h.Shapes.Cast<Shape>().ToArray());
        }

        #endregion

        #region 位置

        [Theory]
        [InlineData("btnAlignLeft", 100, 50)]
        [InlineData("btnAlignMidLR", 120, 50)]
        [InlineData("btnAlignRight", 140, 50)]
        [InlineData("btnAlignTop", 300, 100)]
        [InlineData("btnAlignMidUD", 300, 110)]
        [InlineData("btnAlignBottom", 300, 120)]
        public void Align_MovesShapesToFirstSelected(string id, float left, float top)
        {
            // first is the reference: left 100, top 100, right 160, bottom 140, centre (130,120).
            // For the 20×20 other this gives left 100; centre 130 → left 120; right 160 → left
            // 140; top 100; centre 120 → top 110; bottom 140 → top 120. The axis not aligned keeps
            // 300 or 50.
            Shape first = h.Rect(100, 100, 60, 40);
            Shape other = h.Rect(300, 50, 20, 20);
            h.Select(first, other);

            h.Addin.Align_Click(TestHost.Id(id));

            Assert.Equal(left, other.Left, 1);
            Assert.Equal(top, other.Top, 1);
            // The reference shape does not move.
            Assert.Equal(100, first.Left);
            Assert.Equal(100, first.Top);
        }

        [Fact]
        public void Align_ToLastSelectionUsesPreviousSelectionsBox()
        {
            Shape a = h.Rect(100, 100, 20, 20);
            Shape b = h.Rect(200, 150, 30, 30);
            Shape target = h.Rect(400, 400, 10, 10);
            h.Select(a, b);
            // Selecting a and b and then target alone makes a and b the previous selection. Their
            // combined box runs from (100,100) to (230,180).
            h.Select(target);
            // The setting is switched on for this test and put back in finally.
            bool setting = CustomSettings.Default.AlignShapeToLastSelection;
            CustomSettings.Default.AlignShapeToLastSelection = true;
            try
            {
                h.Addin.Align_Click(TestHost.Id("btnAlignRight"));
                h.Addin.Align_Click(TestHost.Id("btnAlignMidUD"));
            }
            finally
            {
                CustomSettings.Default.AlignShapeToLastSelection = setting;
            }
            // Right edge 230 − width 10 = 220, and vertical centre 140 − 5 = 135.
            Assert.Equal(220, target.Left, 1);
            Assert.Equal(135, target.Top, 1);
        }

        [Fact]
        public void Align_SlidesSelectedAsksForShapes()
        {
            Shape shape = h.Rect(100, 100, 20, 20);
            // Slides rather than shapes are selected, so the command refuses and the shape stays
            // put.
            h.App.ActiveWindow.Selection.SelectSlides(new[] { h.Slide });
            Assert.Equal(new[] { "当前选中的为幻灯片页面，请选择 Shape 对象" },
                TestHost.Messages(() => h.Addin.Align_Click(TestHost.Id("btnAlignLeft"))));
            Assert.Equal(100, shape.Left);
        }

        [Fact]
        public void AlignLeftRight_PlacesEachRightOfPrevious()
        {
            Shape a = h.Rect(10, 10, 50, 20), b = h.Rect(300, 200, 30, 20), c = h.Rect(0, 100, 10, 10);
            h.Select(a, b, c);

            h.Addin.BtnAlignLeftRight_Click(TestHost.Id("btnAlignLeftRight"));

            // Each left is set to the previous shape's right edge: a ends at 10 + 50 = 60, then b
            // ends at 60 + 30 = 90. Tops are not touched.
            Assert.Equal(new[] { 10f, 60f, 90f }, new[] { a.Left, b.Left, c.Left });
            Assert.Equal(new[] { 10f, 200f, 100f }, new[] { a.Top, b.Top, c.Top });
        }

        [Fact]
        public void AlignTopBottom_StacksEachUnderPrevious()
        {
            Shape a = h.Rect(10, 10, 50, 20), b = h.Rect(300, 200, 30, 40), c = h.Rect(0, 100, 10, 10);
            h.Select(a, b, c);

            h.Addin.BtnAlignTopBottom_Click(TestHost.Id("btnAlignTopBottom"));

            // Each top goes under the previous bottom: 10 + 20 = 30, then 30 + 40 = 70. Lefts
            // stay.
            Assert.Equal(new[] { 10f, 30f, 70f }, new[] { a.Top, b.Top, c.Top });
            Assert.Equal(300, b.Left);
        }

        [Fact]
        public void AlignDivided_StepsByPartOfPreviousSize()
        {
            int count = CustomSettings.Default.AlignDivideCount;
            // The divide count is set before the try and restored in finally, without Save.
            CustomSettings.Default.AlignDivideCount = 4;
            Shape a = h.Rect(100, 100, 100, 40), b = h.Rect(0, 0, 60, 80), c = h.Rect(0, 0, 10, 10);
            h.Select(a, b, c);
            try
            {
                h.Addin.BtnAlignLeftDivided_Click(TestHost.Id("btnAlignLeftDivided"));
                h.Addin.BtnAlignTopDivided_Click(TestHost.Id("btnAlignTopDivided"));
            }
            finally
            {
                CustomSettings.Default.AlignDivideCount = count;
            }
            // Each shape moves on by a quarter of the previous shape's size. Lefts are 100, 100 +
            // 100/4 = 125 and 125 + 60/4 = 140. Tops are 100, 100 + 40/4 = 110 and 110 + 80/4 =
            // 130.
            Assert.Equal(new[] { 100f, 125f, 140f }, new[] { a.Left, b.Left, c.Left });
            Assert.Equal(new[] { 100f, 110f, 130f }, new[] { a.Top, b.Top, c.Top });
        }

        [Fact]
        public void AlongLineStayRotate_CentresShapesEvenlyOnLine()
        {
            Shape line = h.Shapes.AddLine(100, 100, 300, 100);
            Shape[] s = { h.Rect(0, 0, 20, 20), h.Rect(0, 0, 20, 20), h.Rect(0, 0, 20, 20) };
            // The middle shape is turned beforehand to show that this command keeps rotation.
            s[1].Rotation = 30;
            h.Select(line, s[0], s[1], s[2]);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongLineStayRotate"));

            // Three shapes on a 200-long line use both ends, spaced 200 / 2 apart: centres at 100,
            // 200 and 300, all on y = 100.
            Assert.Equal(new[] { 100f, 200f, 300f }, s.Select(x => (float)Math.Round(CenterX(x))).ToArray());
            Assert.All(s, x => Assert.Equal(100, CenterY(x), 1));
            Assert.Equal(30, s[1].Rotation, 1);
        }

        [Fact]
        public void AlongLineStayRotate_GroupWithMoreLinesThanShapes()
        {
            Shape[] lines = { h.Shapes.AddLine(100, 100, 200, 100), h.Shapes.AddLine(200, 100, 200, 200), h.Shapes.AddLine(100, 200, 200, 200), h.Shapes.AddLine(100, 100, 100, 200) };
            h.Select(lines);
            // Four lines forming a 100-square are grouped, and the group serves as the path.
            Shape group = h.App.ActiveWindow.Selection.ShapeRange.Group();
            Shape[] s = { h.Rect(0, 0, 20, 20), h.Rect(0, 0, 20, 20) };
            h.Select(group, s[0], s[1]);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongLineStayRotate"));

            // Four equal lines share two shapes: one each on the first two lines' starts.
            Assert.Equal(new[] { 100f, 200f }, s.Select(CenterX).ToArray());
            Assert.Equal(new[] { 100f, 100f }, s.Select(CenterY).ToArray());
        }

        [Fact]
        public void AlongLineAutoRotate_CentresAndTurnsShapesAlongPolyline()
        {
            // An L-shaped path: 100 down, then 200 right, 300 long in all.
            Shape path = h.Polyline(100, 100, 100, 200, 300, 200);
            Shape[] s = { h.Rect(0, 0, 10, 10), h.Rect(0, 0, 10, 10), h.Rect(0, 0, 10, 10) };
            h.Select(path, s[0], s[1], s[2]);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongLineAutoRotate"));

            // The spacing is 300 / 2 = 150. Distance 0 is (100,100), 150 is 50 along the second
            // leg at (150,200), and 300 is the end at (300,200). Rotation follows the leg: 90 on
            // the downward leg, 0 on the rightward one.
            Assert.Equal(new[] { 100f, 150f, 300f }, s.Select(x => (float)Math.Round(CenterX(x))).ToArray());
            Assert.Equal(new[] { 100f, 200f, 200f }, s.Select(x => (float)Math.Round(CenterY(x))).ToArray());
            Assert.Equal(new[] { 90f, 0f, 0f }, s.Select(x => (float)Math.Round(x.Rotation)).ToArray());
        }

        [Fact]
        public void AlongLineLefttop_PutsTopLeftCornersOnLine()
        {
            Shape line = h.Shapes.AddLine(100, 100, 300, 200);
            Shape[] s = { h.Rect(0, 0, 20, 20), h.Rect(0, 0, 20, 20) };
            h.Select(line, s[0], s[1]);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongLineLefttop"));

            // With two shapes, their top-left corners go on the line's two ends.
            Assert.Equal(new[] { 100f, 300f }, s.Select(x => x.Left).ToArray());
            Assert.Equal(new[] { 100f, 200f }, s.Select(x => x.Top).ToArray());
            // Turned to the line's angle, atan(100 / 200).
            Assert.All(s, x => Assert.Equal(26.57, x.Rotation, 2));

            // One shape alone goes on the line's start.
            h.Select(line, s[1]);
            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongLineLefttop"));
            Assert.Equal(new[] { 100f, 100f }, new[] { s[1].Left, s[1].Top });
        }

        [Fact]
        public void AlongShapesIncreasingSteps_StepsBeyondClosedPathWrapAround()
        {
            Shape path = h.Oval(100, 100, 100, 100);
            Shape a = h.Rect(0, 0, 10, 10), b = h.Rect(0, 0, 10, 10);
            h.Select(path, a, b);

            // The dialog opened by the command has its step set to 400 and is closed with btnOK.
            WithDialog<FrmDisplayShape>(() => h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongShapesIncreasingSteps")),
                f => ((NumericUpDown)f.Controls.Find("numStep", true)[0]).Value = 400, "btnOK");

            // The circle is about 314 long: the second shape goes on round to about 86 from the start.
            Assert.All(new[] { a, b }, x => Assert.Equal(50, Math.Sqrt(Math.Pow(CenterX(x) - 150, 2) + Math.Pow(CenterY(x) - 150, 2)), 0));
            // Each centre is within rounding of radius 50 from (150,150). An arc of about 85.8 on
            // that circle spans a chord of 2 · 50 · sin(85.8 / 100) ≈ 75.6, inside the checked
            // range of 60 to 80.
            Assert.InRange(Math.Sqrt(Math.Pow(CenterX(a) - CenterX(b), 2) + Math.Pow(CenterY(a) - CenterY(b), 2)), 60, 80);
        }

        [Fact]
        public void AlongShapesIncreasingSteps_CancelRestoresShapes()
        {
            Shape line = h.Shapes.AddLine(100, 100, 300, 100);
            Shape a = h.Rect(0, 0, 10, 10), b = h.Rect(20, 30, 10, 10);
            h.Select(line, a, b);
            // Filled in by the callback while the dialog is still open.
            string info = null;

            WithDialog<FrmDisplayShape>(() => h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongShapesIncreasingSteps")),
                f => info = Get<Label>(f, "lblInfo").Text, "btnCancel");

            // Sampled up to the line's end and no further.
            Assert.Equal("路径长度：200.0", info);

            // After Cancel, both rectangles are back at their starting corners.
            Assert.Equal(new[] { 0f, 20f }, new[] { a.Left, b.Left });
            Assert.Equal(new[] { 0f, 30f }, new[] { a.Top, b.Top });
        }

        [Fact]
        public void AlongByNodes_CentresShapesOnAnchorNodes()
        {
            // Three anchor nodes for four shapes.
            Shape path = h.Polyline(100, 100, 200, 100, 200, 200);
            Shape[] s = { h.Rect(0, 0, 10, 10), h.Rect(0, 0, 20, 20), h.Rect(0, 0, 10, 10), h.Rect(0, 0, 10, 10) };
            h.Select(path, s[0], s[1], s[2], s[3]);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnAlongByNodes"));

            // The first three shapes are centred on the nodes whatever their size. The fourth has
            // no node left and stays at left 0.
            Assert.Equal(new[] { 100f, 200f, 200f }, s.Take(3).Select(CenterX).ToArray());
            Assert.Equal(new[] { 100f, 100f, 200f }, s.Take(3).Select(CenterY).ToArray());
            Assert.Equal(0, s[3].Left);
        }

        [Fact]
        public void InnerDistribution_ScattersCentresInsideBoundary()
        {
            // A closed right triangle (100,100), (300,100), (100,300); its inside is x ≥ 100, y ≥
            // 100 and x + y ≤ 400.
            Shape boundary = h.Polyline(100, 100, 300, 100, 100, 300, 100, 100);
            Shape[] s = Enumerable.Range(0, 8).Select(i => h.Rect(500, 400, 4, 4)).ToArray();
            // The boundary goes last in the selection. All eight rectangles start outside it at
            // (500,400).
            h.Select(s.Concat(new[] { boundary }).ToArray());

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnInnerDistribution"));

            Assert.All(s, x =>
            {
                Assert.InRange(CenterX(x), 100, 300);
                Assert.InRange(CenterY(x), 100, 300);
                // The small allowance covers rounding on the hypotenuse.
                Assert.True(CenterX(x) + CenterY(x) <= 400.01);
            });
        }

        [Fact]
        public void RemoveOverShapes_DeletesLaterExactDuplicatesOnSlide()
        {
            // Four rectangles, none selected. The second and fourth match the first exactly and
            // are removed, while the one shifted 1 to the right stays.
            Shape a = h.Rect(10, 10, 20, 20);
            h.Rect(10, 10, 20, 20);
            Shape moved = h.Rect(11, 10, 20, 20);
            h.Rect(10, 10, 20, 20);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnRemoveOverShapes"));

            Assert.Equal(new[] { a, moved }, h.Shapes.Cast<Shape>().ToArray());
        }

        [Fact]
        public void ConnectShapes_MovesEachStartOntoPreviousEnd()
        {
            // first ends at (100,50). The line's start (300,300) is moved there, so the line now
            // ends at (150,50). last's start then moves onto that point, a shift of (140,40) from
            // its top-left (10,10).
            Shape first = h.Polyline(0, 0, 100, 50);
            Shape line = h.Shapes.AddLine(300, 300, 350, 300);
            Shape last = h.Polyline(10, 10, 20, 40, 60, 40);
            h.Select(first, line, last);

            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnConnectShapes"));

            Assert.Equal(100, line.Left, 1);
            Assert.Equal(50, line.Top, 1);
            Assert.Equal(150, last.Left, 1);
            Assert.Equal(50, last.Top, 1);
        }

        [Fact]
        public void ToolButtons_OpenTheirTools()
        {
            h.Select(h.Rect(0, 0, 10, 10));
            // Each command returns with its tool form still open. The forms are found among the
            // open forms, closed, and checked in the order they were opened.
            h.Addin.BtnAlongShapes_Click(TestHost.Id("btnNoise"));
            h.Addin.BtnCircularArray_Click(TestHost.Id("btnCircularArray"));
            h.Addin.BtnShapeTween_Click(TestHost.Id("btnShapeTween"));

            List<Form> forms = System.Windows.Forms.Application.OpenForms.Cast<Form>()
                .Where(f => f is NoiseTool || f is FrmCircularArray || f is FrmShapeTween).ToList();
            forms.ForEach(f => f.Close());
            Assert.Equal(new[] { typeof(NoiseTool), typeof(FrmCircularArray), typeof(FrmShapeTween) }, forms.Select(f => f.GetType()));
        }

        #endregion

        #region 选择有误

        [Theory]
        [InlineData("btnSelectLayersBetween", "请选择两个对象")]
        [InlineData("btnSelectShapeRegion", "请选择一个矢量形状")]
        [InlineData("btnDeleteOuterShape", "错误：【边界形状不是矢量图形】\n请至少选择两个形状\n要求最后一个为矢量形状，\n将中心在最后一个形状外部的形状删除。")]
        [InlineData("btnAlongLineAutoRotate", "要求选择的第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条均匀分布")]
        [InlineData("btnAlongShapesIncreasingSteps", "请选择多个对象，且第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条分布")]
        [InlineData("btnInnerDistribution", "错误：【边界形状不是矢量图形】\n请至少选择两个形状\n要求最后一个为矢量形状，\n将其他形状随机分布在最后一个形状的内部")]
        [InlineData("btnConnectShapes", "请选择多个矢量形状")]
        public void LoneTextbox_IsRefusedAndSlideLeftAsIs(string id, string message)
        {
            Shape rect = h.Rect(500, 400, 10, 10);
            h.Select(h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 100, 120, 200, 50));

            List<string> texts = TestHost.Messages(() =>
            {
                // Layer commands and along/position commands go through different handlers, so the
                // id decides which handler gets the click.
                if (id.StartsWith("btnAlong") || id == "btnInnerDistribution" || id == "btnConnectShapes")
                    h.Addin.BtnAlongShapes_Click(TestHost.Id(id));
                else
                    h.Addin.BtnLayouts_Click(TestHost.Id(id));
            });

            // Exactly one message each time, with both shapes still on the slide and the
            // unselected rectangle not moved.
            Assert.Equal(new[] { message }, texts);
            Assert.Equal(2, h.Shapes.Count);
            Assert.Equal(500, rect.Left);
        }

        [Fact]
        public void NothingSelected_AsksForShapes()
        {
            h.Rect(0, 0, 10, 10);
            List<string> texts = TestHost.Messages(() =>
            {
                h.Addin.BtnAlignLeftRight_Click(TestHost.Id("btnAlignLeftRight"));
                h.Addin.BtnAlignTopDivided_Click(TestHost.Id("btnAlignTopDivided"));
                h.Addin.BtnAlongShapes_Click(TestHost.Id("btnNoise"));
                h.Addin.BtnLayouts_Click(TestHost.Id("btnDeleteOuterShape"));
            });
            // One prompt per command, in call order, with nothing selected. The lone rectangle is
            // kept.
            Assert.Equal(new[] { "请选择要对齐的对象", "请选择形状对象", "请选择对象",
                "请选择多个形状，要求最后一个为矢量形状，\n将中心在最后一个形状外部的形状删除。\n或者只选择一个形状，将当前幻灯片内形状中心不在选择形状内部的删除掉" }, texts);
            Assert.Equal(1, h.Shapes.Count);
        }

        #endregion
    }
}

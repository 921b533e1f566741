/*
 * Tests that drive the add-in's ribbon callbacks for merging shapes, going through PowerPoint's
 * clipboard XML packages, and exporting files, each against shapes built on the host's slide. A
 * test builds shapes through the host, selects them, and calls a BtnXxx_Click handler with an id
 * made by TestHost.Id. Where the job shows message boxes, the call is wrapped in
 * TestHost.Messages, which returns the texts that were shown. The test then checks the slide, the
 * files on disk or the clipboard. The grid size that CutIntoFour changes is put back and saved in
 * a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using Xunit;

// The tests share the add-in's static Application, the clipboard and the open message boxes, so test classes do
// not run at once (one attribute for the whole test assembly).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiriRen.Tests
{
    /// <summary>
    /// The jobs that go through PowerPoint's clipboard packages, export and merge shapes: each run through the
    /// add-in's ribbon callback on shapes made here, its result checked on the slide, the files or the clipboard.
    /// </summary>
    public class StandInJobTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets a fresh host with its
        /// own slide, shapes and add-in.
        /// </summary>
        private readonly TestHost h = new TestHost();

        /// <summary>
        /// Adds a horizontal text box at the given position and size in points and sets its text,
        /// so tests can style or select it.
        /// </summary>
        private Shape Text(float left, float top, float width, float height, string text)
        {
            Shape shape = h.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, left, top, width, height);
            shape.TextFrame.TextRange.Text = text;
            return shape;
        }

        /// <summary>
        /// Each of the four values is compared to one decimal place, which allows for the small
        /// float drift PowerPoint leaves after geometry jobs.
        /// </summary>
        private static void AssertBox(Shape s, float left, float top, float width, float height)
        {
            Assert.Equal(left, s.Left, 1);
            Assert.Equal(top, s.Top, 1);
            Assert.Equal(width, s.Width, 1);
            Assert.Equal(height, s.Height, 1);
        }

        #region Merge shapes

        [Fact]
        public void Intersect_LeavesOverlapOfEachShapeWithLastOneInItsFormat()
        {
            // Office colour values are in BGR order, so 0x0000FF is red; the GIF test below relies
            // on the same reading.
            Shape a = h.Rect(100, 100, 100, 100);
            a.Fill.ForeColor.RGB = 0x0000FF;
            Shape b = h.Rect(150, 120, 100, 100);
            h.Select(a, b);

            // Messages collects the text of every message box shown while the action runs, so the
            // test can check the job's result message.
            List<string> texts = TestHost.Messages(() => h.Addin.BtnOther_Click(TestHost.Id("btnIntersect")));

            Assert.Equal(new[] { "完成" }, texts);
            Assert.Equal(2, h.Shapes.Count);
            Shape result = h.Shapes[1];
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            // a spans 100..200 on both axes and b spans 150..250 by 120..220, so the overlap is
            // 150..200 by 120..200, which gives a 50 x 80 box.
            AssertBox(result, 150, 120, 50, 80);
            Assert.Equal(0x0000FF, result.Fill.ForeColor.RGB);
            // The result takes a's place in the z-order and keeps a's fill, while b itself is left
            // untouched as the second shape.
            Assert.Same(b, h.Shapes[2]);
        }

        [Fact]
        public void Intersect_TextBoxesAloneAreRefused()
        {
            Shape a = Text(100, 100, 100, 40, "AB"), b = Text(300, 100, 100, 40, "CD");
            h.Select(a, b);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnOther_Click(TestHost.Id("btnIntersect")));

            Assert.Equal(new[] { "请选择多个形状，前 N-1 个形状作为经典布尔运算中的第一个形状" }, texts);
            // The refusal leaves the slide unchanged, so both text boxes are still there.
            Assert.Equal(2, h.Shapes.Count);
        }

        [Fact]
        public void Subtract_CutsLastShapeOutOfEachOther()
        {
            Shape a = h.Rect(100, 100, 100, 100);
            Shape b = h.Rect(150, 50, 100, 200);
            h.Select(a, b);

            TestHost.Messages(() => h.Addin.BtnOther_Click(TestHost.Id("btnSubstract")));

            Shape result = h.Shapes[1];
            // b covers a's right half and reaches past it above and below, so what is left of a is
            // 100..150 by 100..200, a 50 x 100 box.
            AssertBox(result, 100, 100, 50, 100);
            Assert.Same(b, h.Shapes[2]);
        }

        /// <summary>Cuts the shape into 2 x 2 cells with btnCutShape, the saved grid put back afterwards; the messages shown.</summary>
        private List<string> CutIntoFour(Shape shape)
        {
            // The stored grid size is read first so the finally block can restore it even when the
            // callback throws.
            int rows = CustomSettings.Default.CutShapeRowsCount, columns = CustomSettings.Default.CutShapeColumnsCount;
            CustomSettings.Default.CutShapeRowsCount = 2;
            CustomSettings.Default.CutShapeColumnsCount = 2;
            h.Select(shape);
            try
            {
                return TestHost.Messages(() => h.Addin.BtnOther_Click(TestHost.Id("btnCutShape")));
            }
            finally
            {
                CustomSettings.Default.CutShapeRowsCount = rows;
                CustomSettings.Default.CutShapeColumnsCount = columns;
                // Save writes the restored values back, so the stored grid after the test is the
                // one it had before.
                CustomSettings.Default.Save();
            }
        }

        [Fact]
        public void CutShape_SplitsShapeIntoGridOfCells()
        {
            // The 200 x 100 oval is cut into 2 x 2 cells of 100 x 50 each.
            CutIntoFour(h.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 100, 100, 200, 100));

            List<Shape> cells = h.Shapes.ToList();
            Assert.Equal(4, cells.Count);
            Assert.All(cells, c => Assert.Equal(MsoShapeType.msoFreeform, c.Type));
            // Each cell is the quarter of the oval inside its 100 x 50 rectangle.
            AssertBox(cells.OrderBy(c => c.Top).ThenBy(c => c.Left).First(), 100, 100, 100, 50);
            // The four new cells are left selected.
            Assert.Equal(4, h.App.ActiveWindow.Selection.ShapeRange.Count);
        }

        [Fact]
        public void CutShape_CutsTextBoxGlyphsLikeAShape()
        {
            // Cutting a text box shows no message boxes at all.
            Assert.Empty(CutIntoFour(Text(100, 100, 200, 40, "ABCD")));

            // The glyphs' pieces in their cells; the text box and its working copy are gone.
            Assert.NotEmpty(h.Shapes);
            Assert.All(h.Shapes.ToList(), c => Assert.Equal(MsoShapeType.msoFreeform, c.Type));
        }

        [Fact]
        public void WordsHollowOut_CutsTextGlyphsOutOfItsBox()
        {
            // PpExtensions keeps the application it first sees; this test runs on its own.
            Shape text = Text(100, 100, 200, 60, "OO");
            // A text box's height can differ from the 60 requested, so the expected height is read
            // back from the box itself.
            float height = text.Height;
            h.Select(text);

            h.Addin.BtnEditShape_Click(TestHost.Id("btnWordsHollowOut"));

            Shape result = h.Shapes.Single();
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            AssertBox(result, 100, 100, 200, height);
            // The box's outline and, for each "O", the glyph's outer and inner edges.
            Assert.Equal(5, CountFigures(result));
        }

        /// <summary>
        /// Counts closed figures in a freeform. For example, a rectangle's nodes run start, three
        /// corners, then start again, which counts as one figure. A figure whose last node never
        /// returns to its start is not counted.
        /// </summary>
        private static int CountFigures(Shape s)
        {
            // A figure closes on its first node: count the nodes that return to the node that started it.
            int figures = 0;
            float[,] start = null;
            for (int i = 1; i <= s.Nodes.Count; i++)
            {
                // Each node's point is read with x at [1,1] and y at [1,2]; a match within 0.01 on
                // both counts as a return to the start.
                float[,] p = (float[,])s.Nodes[i].Points;
                if (start == null) start = p;
                else if (Math.Abs(p[1, 1] - start[1, 1]) < 0.01 && Math.Abs(p[1, 2] - start[1, 2]) < 0.01)
                {
                    figures++;
                    start = null;
                }
            }
            return figures;
        }

        #endregion

        #region XML packages

        [Fact]
        public void CombineShapesLines_MakesOneFreeformOfAllOutlinesThroughClipboardXml()
        {
            Shape a = h.Rect(100, 100, 50, 50);
            Shape b = h.Rect(200, 150, 50, 50);
            a.Fill.ForeColor.RGB = 0x00FF00;
            h.Select(a, b);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnLines_Click(TestHost.Id("btnCombineShapesLines")));

            Assert.Equal(new[] { "完成" }, texts);
            Shape result = h.Shapes.Single();
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            // The shapes span 100..150 and 200..250 across and 100..200 down, so the combined box
            // is 150 x 100.
            AssertBox(result, 100, 100, 150, 100);
            // Ten nodes come from each rectangle giving four corners plus a node that closes it,
            // which makes the two figures counted next. The fill is the first shape's.
            Assert.Equal(10, result.Nodes.Count);
            Assert.Equal(2, CountFigures(result));
            Assert.Equal(0x00FF00, result.Fill.ForeColor.RGB);
        }

        [Fact]
        public void OpenLines_RepastesShapeKeepingItsNameBoxAndFormat()
        {
            Shape oval = h.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 100, 100, 80, 40);
            oval.Name = "圆";
            oval.Fill.ForeColor.RGB = 0x336699;
            h.Select(oval);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnLines_Click(TestHost.Id("btnOpenLines")));

            Assert.Equal(new[] { "完成" }, texts);
            Shape result = h.Shapes.Single();
            // The shape is a new object, yet it keeps the original's name, box and fill after
            // being pasted back as a freeform.
            Assert.NotSame(oval, result);
            Assert.Equal("圆", result.Name);
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            AssertBox(result, 100, 100, 80, 40);
            Assert.Equal(13, result.Nodes.Count);
            Assert.Equal(0x336699, result.Fill.ForeColor.RGB);
        }

        [Fact]
        public void WordsVector_TurnsTextBoxIntoGlyphFreeformOfTextColour()
        {
            Shape text = Text(100, 100, 200, 60, "MiriRen");
            // The colour is set on the text through TextFrame2. The result must take it as its
            // fill and have no outline.
            text.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = 0x2040C0;
            h.Select(text);

            h.Addin.BtnEditShape_Click(TestHost.Id("btnWordsVector"));

            Shape result = h.Shapes.Single();
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            Assert.Equal(0x2040C0, result.Fill.ForeColor.RGB);
            Assert.Equal(MsoTriState.msoFalse, result.Line.Visible);
            // The glyphs sit inside the text box's margins, on its first line.
            Assert.InRange(result.Left, 100, 120);
            Assert.InRange(result.Top, 100, 115);
            Assert.InRange(result.Left + result.Width, 150, 300);
            // Each of the seven letters gives at least one closed figure, and letters with holes
            // give more, so only a lower bound is checked.
            Assert.True(CountFigures(result) >= 7);
        }

        [Fact]
        public void MoveToLayout_PastesShapesIntoSlidesLayout()
        {
            Shape a = h.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 100, 120, 50, 60);
            a.Fill.ForeColor.RGB = 0x445566;
            h.Select(a);

            h.Addin.BtnLayouts_Click(TestHost.Id("btnMoveToLayout"));

            // The shape leaves the slide and appears on the slide's custom layout with the same
            // type, box and fill.
            Assert.Equal(0, h.Shapes.Count);
            Shape moved = h.Slide.CustomLayout.Shapes.Cast<Shape>().Single();
            Assert.Equal(MsoAutoShapeType.msoShapeOval, moved.AutoShapeType);
            AssertBox(moved, 100, 120, 50, 60);
            Assert.Equal(0x445566, moved.Fill.ForeColor.RGB);
        }

        #endregion

        #region File

        [Fact]
        public void ConvertToPpt_PastesSelectedShapesIntoNewPresentation()
        {
            Shape a = h.Rect(100, 100, 50, 60);
            a.Fill.ForeColor.RGB = 0x123456;
            // This second rectangle is not selected, so the new presentation must hold only a.
            h.Rect(300, 100, 50, 50);
            h.Select(a);
            // The source presentation is kept so the test can check that the job made and
            // activated a different one.
            Presentation source = h.App.ActivePresentation;

            h.Addin.BtnFile_Click(TestHost.Id("btnConvertToPpt"));

            Presentation copy = h.App.ActivePresentation;
            Assert.NotSame(source, copy);
            Shape pasted = copy.Slides[1].Shapes.Cast<Shape>().Single();
            AssertBox(pasted, 100, 100, 50, 60);
            Assert.Equal(0x123456, pasted.Fill.ForeColor.RGB);
        }

        [Fact]
        public void ConvertToPpt_WithNothingSelectedPastesTheSlide()
        {
            // With nothing selected the whole slide is copied. The first shape's name and the
            // second shape's line geometry, 10,10 to 90,40 giving 80 x 30, must both survive.
            h.Rect(100, 100, 50, 60).Name = "方";
            h.Shapes.AddLine(10, 10, 90, 40);

            h.Addin.BtnFile_Click(TestHost.Id("btnConvertToPpt"));

            Slide slide = h.App.ActivePresentation.Slides[1];
            Assert.Equal(new[] { "方" }, slide.Shapes.Cast<Shape>().Take(1).Select(s => s.Name).ToArray());
            Shape line = slide.Shapes[2];
            Assert.Equal(MsoShapeType.msoLine, line.Type);
            AssertBox(line, 10, 10, 80, 30);
        }

        [Fact]
        public void ConvertToGif_MakesOneFrameOfEachSelectedShape()
        {
            Shape red = h.Rect(100, 100, 60, 30);
            red.Fill.ForeColor.RGB = 0x0000FF;
            Shape green = h.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 200, 100, 60, 30);
            green.Fill.ForeColor.RGB = 0x00FF00;
            h.Select(red, green);
            // The GIF files present before the job are listed, so the new file can be found by
            // difference afterwards.
            List<string> before = GifFiles();

            List<string> texts = TestHost.Messages(() =>
            {
                // The job ends by opening the folder, and no file manager is installed here.
                Assert.Throws<System.ComponentModel.Win32Exception>(() => h.Addin.BtnFile_Click(TestHost.Id("btnConvertToGif")));
            });

            Assert.Equal(new[] { "成功" }, texts);
            string gif = GifFiles().Except(before).Single();
            using (Image image = new Bitmap(gif))
            {
                Assert.Equal(80, image.Width);
                Assert.Equal(40, image.Height);
                // There is one frame for each selected shape, in selection order.
                Assert.Equal(2, image.GetFrameCount(System.Drawing.Imaging.FrameDimension.Time));
                image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, 0);
                // (40, 20) is the frame's centre, which lies inside each shape. The red shape's
                // 0x0000FF in BGR is RGB 255, 0, 0.
                AssertColor(Color.FromArgb(255, 0, 0), ((Bitmap)image).GetPixel(40, 20));
                image.SelectActiveFrame(System.Drawing.Imaging.FrameDimension.Time, 1);
                AssertColor(Color.FromArgb(0, 255, 0), ((Bitmap)image).GetPixel(40, 20));
                // The corner pixel lies outside the oval, where the frame's background shows
                // white.
                AssertColor(Color.White, ((Bitmap)image).GetPixel(1, 1));
            }
        }

        // A GIF keeps colours to about 5 bits a channel.
        private static void AssertColor(Color expected, Color actual)
        {
            // A tolerance of 16 on each channel covers the rounding of a colour to about 5 bits.
            Assert.InRange(actual.R, expected.R - 16, expected.R + 16);
            Assert.InRange(actual.G, expected.G - 16, expected.G + 16);
            Assert.InRange(actual.B, expected.B - 16, expected.B + 16);
        }

        private static List<string> GifFiles()
        {
            // The job's folder is gif under the add-in's folder.
            string folder = Path.Combine(LPath.AppFolder, "gif");
            // A missing folder gives an empty list, so the before/after difference still works on
            // the first run.
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.gif").ToList() : new List<string>();
        }

        [Fact]
        public void CopyGif_PutsPicturesOwnFileOnClipboard()
        {
            // A unique temporary name keeps each run from reusing an older file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gif");
            using (Bitmap bitmap = new Bitmap(4, 4)) bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Gif);
            // The picture is embedded rather than linked, and the -1 sizes keep the image's own
            // size.
            Shape picture = h.Shapes.AddPicture(file, MsoTriState.msoFalse, MsoTriState.msoTrue, 10, 10, -1, -1);
            h.Select(picture);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnFile_Click(TestHost.Id("btnCopyGif")));

            Assert.Equal(new[] { "复制成功，可直接在 QQ 等聊天窗口进行粘贴" }, texts);
            string copied = Clipboard.GetFileDropList()[0];
            Assert.Equal(".gif", Path.GetExtension(copied));
            // The clipboard holds a file drop list whose first file has the same bytes as the
            // inserted GIF, so the picture's own file is copied rather than a re-rendered image.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(copied));
        }

        [Fact]
        public void ConvertToPptImage_MakesSlideOfEachSlideImage()
        {
            h.Rect(100, 100, 50, 60);
            // A second slide is added from the master's seventh custom layout, so the job has two
            // slides to turn into images.
            h.App.ActivePresentation.Slides.AddSlide(2, h.App.ActivePresentation.SlideMaster.CustomLayouts[7]);

            List<string> texts = TestHost.Messages(() => h.Addin.BtnFile_Click(TestHost.Id("btnConvertToPptImage")));

            Assert.Equal(new[] { "完成" }, texts);
            // The active presentation ends with two slides, one image slide for each slide of the
            // source.
            Assert.Equal(2, h.App.ActivePresentation.Slides.Count);
        }

        #endregion
    }
}

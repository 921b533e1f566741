/*
 * Drives the file, font and round-corner dialogs end to end. Each test starts a fresh TestHost,
 * shows a form, fills its controls by name with Get and presses a button with Click. It then
 * checks the result on disk, on the slide or in the form's status label. Refusals assert the
 * status text and that nothing was written or changed. The font-folder and favourite-font tests
 * change state outside the presentation and put it back in a finally block, so later tests see it
 * as before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using MiriRen.DAL;
using MiriRen.UI;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Xunit;
using static MiriRen.Tests.TestHost;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.Tests
{
    /// <summary>
    /// The file, font and round-corner dialogs: each opened on a presentation made here, its
    /// inputs set, its button pressed.
    /// </summary>
    public class FormsFileFontTests
    {
        /// <summary>
        /// Starts a new TestHost on every call and returns its application. FirstSlide then reads
        /// slide 1 of the active presentation, since the Slides collection is indexed from 1.
        /// </summary>
        static Application NewApp()
        {
            return new TestHost().App;
        }

        static Slide FirstSlide(Application app)
        {
            return app.ActivePresentation.Slides[1];
        }

        static string TempPath(string name)
        {
            // A fresh folder named by a GUID in "N" form (32 hex digits, no dashes) keeps each
            // call's output apart. A file left behind by one test therefore cannot satisfy another
            // test's File.Exists check.
            string dir = Path.Combine(Path.GetTempPath(), "MiriRenFormsTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void Export2Word_WritesSlideTextWithPageNumber()
        {
            Application app = NewApp();
            // The \r splits the text into two paragraphs, which the export is expected to write as
            // separate text runs after the page label.
            Textbox(FirstSlide(app).Shapes, "第一段\r第二段", "Arial");
            string file = TempPath("text.docx");
            using (Export2Word form = new Export2Word(app))
            {
                form.Show();
                Get<RadioButton>(form, "rbPagenum").Checked = true;
                Get<TextBox>(form, "txtFile").Text = file;
                Click(form, "btnExport");
            }

            // A .docx is a zip archive whose body is word/document.xml, and w is the
            // WordprocessingML namespace its text elements live in.
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            XDocument doc;
            using (ZipFile zip = ZipFile.Read(file))
            using (MemoryStream ms = new MemoryStream())
            {
                // The part is extracted into memory. Position goes back to 0 because Extract
                // leaves the stream at its end, and XDocument.Load would otherwise find nothing to
                // read.
                zip["word/document.xml"].Extract(ms);
                ms.Position = 0;
                doc = XDocument.Load(ms);
            }
            // Every w:t element in document order: first the page-number label for slide 1, then
            // one run for each paragraph of the text box.
            Assert.Equal(new[] { "第1页", "第一段", "第二段" }, doc.Descendants(w + "t").Select(t => t.Value).ToArray());
        }

        [Fact]
        public void Export2Word_CustomWithoutText_WritesNothing()
        {
            Application app = NewApp();
            string file = TempPath("none.docx");
            using (Export2Word form = new Export2Word(app))
            {
                form.Show();
                Get<RadioButton>(form, "rbCustom").Checked = true;
                Get<TextBox>(form, "txtFile").Text = file;
                Click(form, "btnExport");
                // The label is read while the form is still open. The missing file afterwards
                // shows the export stopped before writing anything.
                Assert.Equal("请输入自定义文字", Get<Label>(form, "lblStatus").Text);
            }
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Font2Vector_ConvertsOnlyTextBoxesInChosenFont()
        {
            Application app = NewApp();
            Slide slide = FirstSlide(app);
            Shape arial = Textbox(slide.Shapes, "Vector", "Arial");
            Shape other = Textbox(slide.Shapes, "Keep", "Courier New");
            using (ConvertShapeWithCertainFont2Vector form = new ConvertShapeWithCertainFont2Vector(app))
            {
                form.Show();
                Get<ComboBox>(form, "cmbFonts").SelectedItem = "Arial";
                Click(form, "btnConvert");
            }

            // The slide's shapes are copied into a list once, after the conversion. The Arial box
            // must be gone, the Courier New box must be untouched, and a freeform must have taken
            // the converted box's place.
            List<Shape> shapes = new List<Shape>();
            foreach (Shape shape in slide.Shapes) shapes.Add(shape);
            Assert.DoesNotContain(arial, shapes);
            Assert.Contains(other, shapes);
            Assert.Contains(shapes, s => s.Type == MsoShapeType.msoFreeform);
        }

        [Fact]
        public void Font2Vector_NoTextBoxes_AsksForFont()
        {
            Application app = NewApp();
            using (ConvertShapeWithCertainFont2Vector form = new ConvertShapeWithCertainFont2Vector(app))
            {
                form.Show();
                // With no text box on the slide and no font chosen, the click only sets the status
                // label.
                Click(form, "btnConvert");
                Assert.Equal("请选择字体", Get<Label>(form, "lblStatus").Text);
            }
        }

        [Fact]
        public void FontsExport_CopiesFontFileOfUsedFont()
        {
            // The form looks in the system font folder (~/.fonts under Mono); a font file is put
            // there for the test and removed afterwards.
            string fontFolder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            // The two flags record whether the test itself made the folder and the file. The
            // finally block then removes only what it added and leaves an existing font install
            // alone.
            bool createdFolder = !Directory.Exists(fontFolder);
            Directory.CreateDirectory(fontFolder);
            string fontFile = Path.Combine(fontFolder, "DejaVuSans.ttf");
            bool createdFile = !File.Exists(fontFile);
            // The source font must exist at this fixed system path for the test to run.
            if (createdFile) File.Copy("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf", fontFile);
            try
            {
                Application app = NewApp();
                Textbox(FirstSlide(app).Shapes, "Font", "DejaVu Sans");
                // The folder part of an unused temp name: TempPath creates a new empty directory,
                // and the file "x" itself is never written.
                string folder = Path.GetDirectoryName(TempPath("x"));
                using (FrmFontsExport form = new FrmFontsExport())
                {
                    form.Show();
                    // The font used by the text box is expected to be ticked as soon as the form
                    // shows, with no input.
                    Assert.Contains("DejaVu Sans", Get<CheckedListBox>(form, "listFonts").CheckedItems.Cast<string>());
                    Get<TextBox>(form, "txtFolder").Text = folder;
                    Click(form, "btnExport");
                }
                Assert.True(File.Exists(Path.Combine(folder, "DejaVuSans.ttf")));
            }
            finally
            {
                if (createdFile) File.Delete(fontFile);
                if (createdFolder) Directory.Delete(fontFolder);
            }
        }

        [Fact]
        public void FontsExport_NoFolder_AsksForFolder()
        {
            Application app = NewApp();
            // A text box gives the form a used font to list, so the refusal comes only from the
            // empty folder box.
            Textbox(FirstSlide(app).Shapes, "Font", "Arial");
            using (FrmFontsExport form = new FrmFontsExport())
            {
                form.Show();
                Click(form, "btnExport");
                Assert.Equal("请选择导出的文件夹", Get<Label>(form, "lblStatus").Text);
            }
        }

        [Fact]
        public void FontsFavourite_AddAndSave_UpdatesFavouriteFonts()
        {
            NewApp();
            // Assigns the add-in's static ribbon field before any form opens. Unlike the favourite
            // list, this field is not reset in the finally block.
            Addin.ribbon = new NetOffice.OfficeApi.Native.RibbonUI();
            try
            {
                using (FrmFontsFavourite form = new FrmFontsFavourite())
                {
                    form.Show();
                    Get<ComboBox>(form, "cmbFont").Text = "测试字体";
                    Click(form, "btnAdd");
                    Click(form, "btnSave");
                }
                // After Add and Save, the new name sits at the end of the cached list.
                Assert.Equal("测试字体", AppCache.FavouriteFonts.Last());
            }
            finally
            {
                // Cleanup takes the test name out of the cache and saves again through a second
                // form, so the stored favourites no longer hold it.
                AppCache.FavouriteFonts.Remove("测试字体");
                using (FrmFontsFavourite form = new FrmFontsFavourite())
                {
                    form.Show();
                    Click(form, "btnSave");
                }
            }
        }

        [Fact]
        public void FontsFavourite_AddEmptyName_Refused()
        {
            NewApp();
            using (FrmFontsFavourite form = new FrmFontsFavourite())
            {
                form.Show();
                int count = Get<ListBox>(form, "listFavourite").Items.Count;
                // A single space counts as no name: the label shows the prompt, and the list keeps
                // the count read before the click.
                Get<ComboBox>(form, "cmbFont").Text = " ";
                Click(form, "btnAdd");
                Assert.Equal("请输入或选择字体", Get<Label>(form, "lblStatus").Text);
                Assert.Equal(count, Get<ListBox>(form, "listFavourite").Items.Count);
            }
        }

        [Fact]
        public void RoundCornerTool2_RoundsSelectedTriangle()
        {
            TestHost h = new TestHost();
            // A closed path from apex (400,100) to base corners (500,300) and (300,300) and back
            // to the apex. It is selected before the form opens, because the tool works on the
            // selection.
            h.Polyline(400, 100, 500, 300, 300, 300, 400, 100).Select();
            using (FrmRoundCornerTool2 form = new FrmRoundCornerTool2())
            {
                form.Show();
                Get<NumericUpDown>(form, "numRadius").Value = 0.5m;
                Click(form, "btnDo");
            }

            Shape result = h.Shapes[1];
            // One shape left means the triangle was replaced by the rounded freeform rather than
            // copied.
            Assert.Equal(1, h.Shapes.Count);
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            // The apex's arc meets the sides where btnRoundCornerTool puts its tangent points.
            Assert.Contains("387.3,125.4", Points(result));
            // Each side from the apex has length √(100² + 200²) ≈ 223.6. The point 28.4 along it
            // is (400 ∓ 12.7, 100 + 25.4), which gives this pair mirrored about x = 400.
            Assert.Contains("412.7,125.4", Points(result));
        }

        [Fact]
        public void RoundCornerTool2_NothingSelected_LeavesSlide()
        {
            Application app = NewApp();
            Slide slide = FirstSlide(app);
            // The rectangle is added but never selected, so the tool has nothing to act on.
            slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 100, 100, 200, 100);
            using (FrmRoundCornerTool2 form = new FrmRoundCornerTool2())
            {
                form.Show();
                Click(form, "btnDo");
                Assert.Equal("请选择矢量形状，可以选择多个进行批量操作", Get<Label>(form, "lblStatus").Text);
            }
            // The rectangle is still an autoshape, so it was not converted into a freeform.
            Assert.Equal(MsoShapeType.msoAutoShape, slide.Shapes[1].Type);
        }
    }
}

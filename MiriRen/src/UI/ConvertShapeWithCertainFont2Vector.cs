/*
 * A tool window that converts text boxes set in a chosen font to vector shapes. On Load, it
 * collects the fonts used by text boxes in the presentation into the combo box. On click, it
 * gathers the matching text boxes slide by slide, makes them the selection on that slide, and
 * calls WordsVector once per slide. The app passed to the constructor drives every presentation
 * read. The font list is rebuilt after a successful run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace MiriRen.UI
{
    /// <summary>
    /// 将使用指定字体的文本框转为矢量形状
    /// </summary>
    /// <remarks>
    /// The conversion itself is the ribbon's 文字矢量化 (RibbonCallback.WordsVector): on each slide
    /// the matching text boxes are selected and handed to it.
    /// </remarks>
    public partial class ConvertShapeWithCertainFont2Vector : Form
    {
        /// <summary>
        /// Set once in the constructor. It is the only way the form reaches the presentation and
        /// the window.
        /// </summary>
        NetOffice.PowerPointApi.Application app = null;

        public ConvertShapeWithCertainFont2Vector(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();

            this.app = app;
        }

        private void ConvertShapeWithCertainFont2Vector_Load(object sender, EventArgs e)
        {
            LoadFonts();
        }

        /// <summary>
        /// 列出演示文稿中文本框所用的字体
        /// </summary>
        private void LoadFonts()
        {
            // SortedSet removes duplicate names and keeps them ordered with the default string
            // comparer, so each font appears once in a stable order.
            SortedSet<string> names = new SortedSet<string>();
            foreach (Slide slide in app.ActivePresentation.Slides)
            {
                foreach (Shape shape in slide.Shapes)
                {
                    if (IsTextBox(shape))
                    {
                        // The font name of the whole text range is taken, so each text box
                        // contributes exactly one name.
                        names.Add(shape.TextFrame.TextRange.Font.Name);
                    }
                }
            }
            // Mixed fonts in one text box report an empty name, which cannot be chosen.
            names.Remove("");
            cmbFonts.Items.Clear();
            cmbFonts.Items.AddRange(names.ToArray());
            // With no text boxes, the combo box stays empty and the button reports that a font
            // must be chosen.
            if (cmbFonts.Items.Count > 0)
            {
                cmbFonts.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// WordsVector converts only text boxes, so only they are counted.
        /// </summary>
        private static bool IsTextBox(Shape shape)
        {
            // The && short-circuits, so TextFrame is read only for text boxes. Empty text boxes
            // are left out.
            return shape.Type == MsoShapeType.msoTextBox && shape.TextFrame.HasText == MsoTriState.msoTrue;
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // The combo box is a DropDownList, so Text is either one of the listed fonts or empty.
            string fontName = cmbFonts.Text;
            if (string.IsNullOrEmpty(fontName))
            {
                lblStatus.Text = "请选择字体";
                return;
            }

            List<Slide> slides = new List<Slide>();
            if (chkCurrentSlide.Checked)
            {
                // With the checkbox set, only the slide shown in the active window is processed.
                slides.Add(app.ActiveWindow.View.Slide as Slide);
            }
            else
            {
                foreach (Slide slide in app.ActivePresentation.Slides)
                {
                    slides.Add(slide);
                }
            }

            // One callback instance is reused for every slide.
            RibbonCallback callback = RibbonCallback.CreateInstance(app);
            int count = 0;
            foreach (Slide slide in slides)
            {
                List<Shape> shapes = new List<Shape>();
                foreach (Shape shape in slide.Shapes)
                {
                    // The name must match exactly. A box mixing fonts reports an empty name and
                    // never matches.
                    if (IsTextBox(shape) && shape.TextFrame.TextRange.Font.Name == fontName)
                    {
                        shapes.Add(shape);
                    }
                }
                // Slides without a match are skipped, so the view does not jump to them.
                if (shapes.Count == 0) continue;

                // WordsVector works on the selection of the slide in view.
                app.ActiveWindow.View.GotoSlide(slide.SlideIndex);
                // Select with msoTrue replaces the current selection, and the later msoFalse calls
                // add to it. This order keeps stale selections out of the conversion.
                shapes[0].Select(MsoTriState.msoTrue);
                for (int i = 1; i < shapes.Count; i++)
                {
                    shapes[i].Select(MsoTriState.msoFalse);
                }
                callback.WordsVector();
                // Counts the text boxes handed over, not the results of WordsVector. For example,
                // 3 boxes on slide 1 and 2 on slide 4 give 5.
                count += shapes.Count;
            }

            if (count == 0)
            {
                lblStatus.Text = "没有找到使用此字体的文本框";
                return;
            }
            lblStatus.Text = string.Format("已转换 {0} 个文本框", count);
            // The list is reloaded so that fonts with no text boxes left disappear, and the
            // selection resets to the first entry.
            LoadFonts();
        }
    }
}

/*
 * A dialog that writes the text of every slide to a .docx file. The Option property reads the
 * radio buttons. The export handler walks every slide's shapes from MyMethod.GetSldShapes and
 * splits their text into lines. For each slide, it adds a heading paragraph chosen by the option,
 * then one paragraph per line. SaveDocx packs the collected paragraphs into a three-part zip
 * package with Ionic.Zip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using MiriRen.BLL;
using MiriRen.Enums;

namespace MiriRen.UI
{
    /// <summary>
    /// 将演示文稿各页幻灯片中的文字导出为 Word 文档（.docx）
    /// </summary>
    /// <remarks>
    /// The document is written directly as a minimal WordprocessingML package (content types,
    /// package relationship, word/document.xml), so Word itself is not needed.
    /// </remarks>
    public partial class Export2Word : Form
    {
        /// <summary>
        /// Set in the constructor. It supplies the presentation name and its slides.
        /// </summary>
        NetOffice.PowerPointApi.Application app = null;

        /// <summary>
        /// WordprocessingML main namespace. Paragraph and SaveDocx both build their elements in it.
        /// </summary>
        static readonly XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";

        public Export2Word(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();

            this.app = app;
        }

        /// <summary>
        /// 当前选中的导出方式
        /// </summary>
        private Export2WordOption Option
        {
            get
            {
                // The buttons are checked in order, and Custom is the fallback when none of the
                // first three is checked.
                if (rbTitleWithPagenum.Checked) return Export2WordOption.TitleWithPagenum;
                if (rbPagenum.Checked) return Export2WordOption.Pagenum;
                if (rbNewLine.Checked) return Export2WordOption.NewLine;
                return Export2WordOption.Custom;
            }
        }

        private void rbCustom_CheckedChanged(object sender, EventArgs e)
        {
            // The custom text box is editable only while its radio button is on.
            txtCustom.Enabled = rbCustom.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Word 文档|*.docx";
                // The suggested name comes from the presentation name, e.g. "Report.pptx" becomes
                // "Report.docx".
                dialog.FileName = Path.GetFileNameWithoutExtension(app.ActivePresentation.Name) + ".docx";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        #region 导出
        private void btnExport_Click(object sender, EventArgs e)
        {
            // A blank path is rejected. For custom text, IsNullOrEmpty is used, so text made only
            // of spaces is accepted.
            if (string.IsNullOrWhiteSpace(txtFile.Text))
            {
                lblStatus.Text = "请选择保存的文件";
                return;
            }
            Export2WordOption option = Option;
            if (option == Export2WordOption.Custom && string.IsNullOrEmpty(txtCustom.Text))
            {
                lblStatus.Text = "请输入自定义文字";
                return;
            }

            List<XElement> paragraphs = new List<XElement>();
            // Incremented for every slide, including slides without text, so the numbers match the
            // slide order.
            int pageNum = 0;
            foreach (Slide slide in app.ActivePresentation.Slides)
            {
                pageNum++;
                string title = null;
                List<string> texts = new List<string>();
                // Only the title-with-page-number option lifts the title out of the body text
                // into the heading; every other option keeps it in its place among the shapes.
                bool takeTitle = option == Export2WordOption.TitleWithPagenum;
                foreach (Shape shape in MyMethod.GetSldShapes(slide))
                {
                    // Group shapes are skipped. The conditions short-circuit, so TextFrame is read
                    // only when the shape has a frame.
                    if (shape.Type == MsoShapeType.msoGroup || shape.HasTextFrame != MsoTriState.msoTrue
                        || shape.TextFrame.HasText != MsoTriState.msoTrue)
                        continue;

                    // PowerPoint ends paragraphs with \r and breaks lines with \v (vertical tab).
                    string[] lines = shape.TextFrame.TextRange.Text.Split(new char[] { '\r', '\n', '\v' }, StringSplitOptions.RemoveEmptyEntries);
                    // Only the first title placeholder on a slide becomes the heading. Any later
                    // title goes into the body lines.
                    if (takeTitle && title == null && IsTitle(shape))
                    {
                        // A title spread over several lines is joined with spaces, e.g.
                        // "Q1\vResults" becomes "Q1 Results".
                        title = string.Join(" ", lines);
                        continue;
                    }
                    texts.AddRange(lines);
                }

                switch (option)
                {
                    case Export2WordOption.TitleWithPagenum:
                        // When a slide has no title, the format gives "第3页 ", which Trim reduces
                        // to "第3页".
                        paragraphs.Add(Paragraph(string.Format("第{0}页 {1}", pageNum, title).Trim(), true));
                        break;
                    case Export2WordOption.Pagenum:
                        paragraphs.Add(Paragraph(string.Format("第{0}页", pageNum), true));
                        break;
                    case Export2WordOption.NewLine:
                        // Slides are separated by one empty paragraph; none before the first.
                        if (pageNum > 1) paragraphs.Add(Paragraph("", false));
                        break;
                    case Export2WordOption.Custom:
                        // The custom text is repeated before every slide, including the first.
                        paragraphs.Add(Paragraph(txtCustom.Text, false));
                        break;
                }
                // Every remaining line becomes its own plain paragraph, in shape order.
                foreach (string text in texts)
                {
                    paragraphs.Add(Paragraph(text, false));
                }
            }

            SaveDocx(txtFile.Text, paragraphs);
            // The count covers all slides, not only those with text.
            lblStatus.Text = string.Format("已导出 {0} 页幻灯片的文字", pageNum);
        }

        private static bool IsTitle(Shape shape)
        {
            // PlaceholderFormat is read only after the type check, so it is reached only for
            // placeholders.
            if (shape.Type != MsoShapeType.msoPlaceholder)
                return false;
            switch (shape.PlaceholderFormat.Type)
            {
                case PpPlaceholderType.ppPlaceholderTitle:
                case PpPlaceholderType.ppPlaceholderCenterTitle:
                case PpPlaceholderType.ppPlaceholderVerticalTitle:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region docx
        /// <summary>
        /// Each paragraph holds one run, with bold set through rPr/b. xml:space="preserve" keeps
        /// leading and trailing spaces, and empty text yields an empty paragraph that shows as a
        /// blank line.
        /// </summary>
        private static XElement Paragraph(string text, bool bold)
        {
            XElement run = new XElement(w + "r");
            if (bold)
            {
                run.Add(new XElement(w + "rPr", new XElement(w + "b")));
            }
            run.Add(new XElement(w + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text));
            return new XElement(w + "p", run);
        }

        /// <summary>
        /// 写出只含正文段落的 docx 文件
        /// </summary>
        private static void SaveDocx(string filename, List<XElement> paragraphs)
        {
            // XElement.ToString writes no declaration, so it is prepended to each part by hand.
            const string declaration = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n";
            XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
            XNamespace rel = "http://schemas.openxmlformats.org/package/2006/relationships";

            // Content types: Default entries map the rels and xml extensions, and the Override
            // marks word/document.xml as the main document part.
            XElement types = new XElement(ct + "Types",
                new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                new XElement(ct + "Override", new XAttribute("PartName", "/word/document.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml")));
            // The package relationship rId1 points to the main document. This is how a reader
            // finds the body.
            XElement rels = new XElement(rel + "Relationships",
                new XElement(rel + "Relationship", new XAttribute("Id", "rId1"),
                    new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument"),
                    new XAttribute("Target", "word/document.xml")));
            // The explicit xmlns:w declaration makes the elements serialize with the w: prefix.
            XElement document = new XElement(w + "document", new XAttribute(XNamespace.Xmlns + "w", w.NamespaceName),
                new XElement(w + "body", paragraphs));

            // UTF-8 without a byte order mark, as Word writes its own parts.
            Encoding utf8 = new UTF8Encoding(false);
            // Entry names are the fixed part paths, with [Content_Types].xml and _rels/.rels at
            // their standard locations in the package.
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("[Content_Types].xml", declaration + types.ToString(SaveOptions.DisableFormatting), utf8);
                zip.AddEntry("_rels/.rels", declaration + rels.ToString(SaveOptions.DisableFormatting), utf8);
                zip.AddEntry("word/document.xml", declaration + document.ToString(SaveOptions.DisableFormatting), utf8);
                zip.Save(filename);
            }
        }
        #endregion
    }
}

/*
 * Ribbon handlers that move shapes between PowerPoint and SVG files. Convert2Svg writes the first
 * selected freeform or autoshape, and ExportSVG writes the whole selection. EditableSvg goes the
 * other way: it loads a file and builds shapes on the slide in view through
 * GetShapesFromXDocument. The conversion work itself is done by SvgHelper. Each handler stops
 * quietly when a dialog is cancelled. When the selection is not shapes, the two export handlers
 * show a message first and then stop.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen
{
    public partial class RibbonCallback
    {
        #region SVG
        /// <summary>
        /// 将选中的第一个矢量形状保存为 SVG 文件（路径）
        /// </summary>
        public void Convert2Svg()
        {
            Selection sel = App.ActiveWindow.Selection;
            // Text or slide selections are rejected here, before ShapeRange is indexed, because
            // ShapeRange applies only to a shape selection.
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择矢量形状");
                return;
            }
            // ShapeRange indexing is 1-based, so this is the first selected shape. Any other
            // selected shapes are ignored.
            Shape shape = sel.ShapeRange[1];
            // Only freeforms and autoshapes pass this check. Pictures, text boxes, groups and
            // placeholders get the same message.
            if (shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape)
            {
                MessageBox.Show("请选择矢量形状");
                return;
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "SVG文件|*.svg";
                // The suggested file name is the shape's name, e.g. "Freeform 5" becomes "Freeform
                // 5.svg".
                dialog.FileName = shape.Name + ".svg";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                SvgHelper.CreateSvgFile(dialog.FileName, shape);
            }
        }

        /// <summary>
        /// 将选中的形状导出为一个 SVG 文件
        /// </summary>
        public void ExportSVG()
        {
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择要导出的形状");
                return;
            }
            // The shape list is taken before the dialog opens, so the export reflects the
            // selection at the moment of the click.
            List<Shape> shapes = sel.ToShapeListWithChild();
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "SVG文件|*.svg";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                SvgHelper.ExportSVG(shapes, dialog.FileName);
            }
        }

        /// <summary>
        /// 将 SVG 文件转为可编辑的形状，多个形状组合在一起
        /// </summary>
        public void EditableSvg()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "SVG文件|*.svg";
                dialog.Title = "请选择一个SVG文件";
                if (dialog.ShowDialog() != DialogResult.OK) return;
                Slide slide = App.ActiveWindow.View.Slide as Slide;
                // XDocument.Load throws on a missing file or malformed XML. Nothing here catches
                // it, so the exception propagates to the caller.
                List<Shape> shapes = GetShapesFromXDocument(slide, XDocument.Load(dialog.FileName));
                // PowerPoint needs at least two shapes to form a group, so a single shape is only
                // selected. When no supported element is found, nothing is selected and no message
                // is shown.
                if (shapes.Count > 1)
                {
                    shapes.Group().Select();
                }
                else if (shapes.Count == 1)
                {
                    shapes[0].Select();
                }
            }
        }

        /// <summary>
        /// 把 SVG 文档中受支持的元素（rect、circle、ellipse、line、path、polygon、polyline）转为幻灯片上的形状
        /// </summary>
        /// <returns>生成的形状，按文档中的顺序</returns>
        private List<Shape> GetShapesFromXDocument(Slide slide, XDocument doc)
        {
            List<Shape> shapes = new List<Shape>();
            // Descendants walks every depth in document order, so elements nested in g or other
            // containers are visited too. The root svg element itself is not visited.
            foreach (XElement element in doc.Root.Descendants())
            {
                if (!SvgHelper.IsSuportedSvgElement(element)) continue;
                Shape shape = SvgHelper.SvgElement2Shape(slide, element);
                // A null result from SvgHelper drops the element, so the list can be shorter than
                // the number of supported elements.
                if (shape != null) shapes.Add(shape);
            }
            return shapes;
        }
        #endregion
    }
}

/*
 * Reads shape data through PowerPoint's clipboard package and builds shapes back from node lists.
 * Copying a shape puts a zip package on the clipboard in the shape format, and its drawing XML is
 * extracted and parsed here. Readers follow a fixed order: copy the shape, wait for the package
 * with GetClipboard, then open it with ReadClipboardPackage. GetShapeNodes pairs node types, taken
 * from the custom-path XML or from the API nodes of preset shapes, with node coordinates from the
 * API. New shapes are built from node lists by ShapeMethod.MergeShapesByXml. These calls replace
 * the user's clipboard contents.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace MiriRen
{
    /// <summary>
    /// 通过剪贴板读写形状的 XML：PowerPoint 复制形状时，把形状以 zip 包（内含 DrawingML 的 XML）放到剪贴板上，
    /// 复制幻灯片时放的是幻灯片包；改写其中的 XML 再粘贴，就能得到 API 做不到的形状（多个子路径、线条联接样式等）
    /// </summary>
    public static class PpXml
    {
        #region 剪贴板格式与包内文件
        /// <summary>
        /// 复制形状时剪贴板上的数据格式
        /// </summary>
        public static readonly string ShapeClipboardFormat = "Art::GVML ClipFormat";
        /// <summary>
        /// 形状包中形状 XML 的文件名
        /// </summary>
        public static readonly string ShapeFilename = "clipboard/drawings/drawing1.xml";
        /// <summary>
        /// 复制幻灯片时剪贴板上的数据格式
        /// </summary>
        public static readonly string SlideClipboardFormat = "PowerPoint 12.0 Internal Slides";
        /// <summary>
        /// 幻灯片包中幻灯片 XML 的文件名
        /// </summary>
        public static readonly string SlideFilename = "ppt/slides/slide1.xml";
        /// <summary>
        /// 形状包中媒体文件（图片等）所在的文件夹
        /// </summary>
        private const string MediaFolder = "clipboard/media/";
        /// <summary>
        /// DrawingML 的命名空间（a:）
        /// </summary>
        public static readonly XNamespace XNamespaceA = "http://schemas.openxmlformats.org/drawingml/2006/main";
        /// <summary>
        /// PresentationML 的命名空间（p:）
        /// </summary>
        public static readonly XNamespace XNamespaceP = "http://schemas.openxmlformats.org/presentationml/2006/main";
        #endregion

        #region 剪贴板
        /// <summary>
        /// 等待复制的形状包出现在剪贴板上（最多约 1 秒）
        /// </summary>
        public static void GetClipboard()
        {
            // Polls up to 20 times, 50 ms apart, and returns whether or not the data has appeared.
            for (int i = 0; i < 20 && !Clipboard.ContainsData(ShapeClipboardFormat); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// 清空剪贴板
        /// </summary>
        public static void ClearClipboard()
        {
            Clipboard.Clear();
        }
        #endregion

        #region 形状的 XML
        /// <summary>
        /// 读取剪贴板上形状包中的形状 XML
        /// </summary>
        /// <param name="shape">形状</param>
        /// <param name="copyFirst">是否先复制该形状；为 false 时读取剪贴板上已有的形状包</param>
        public static XDocument GetShapeXDocument(Shape shape, bool copyFirst)
        {
            // With copyFirst false, whatever package is already on the clipboard is read, so the
            // caller must have copied the same shape just before.
            if (copyFirst) shape.Copy();
            GetClipboard();
            using (ZipFile zip = ReadClipboardPackage())
            using (MemoryStream xml = new MemoryStream())
            {
                zip[ShapeFilename].Extract(xml);
                // Extract leaves the stream positioned at its end, so it is rewound before
                // XDocument reads it.
                xml.Seek(0, SeekOrigin.Begin);
                return XDocument.Load(xml);
            }
        }

        /// <summary>
        /// 形状的 XML 元素（p:sp、p:cxnSp、p:pic 或 p:grpSp）
        /// </summary>
        public static XElement SpXElement(Shape shape)
        {
            string[] names = { "sp", "cxnSp", "pic", "grpSp" };
            // First takes the first match in document order, so for a group the outer grpSp comes
            // before the elements of its children. When nothing matches, First throws.
            return GetShapeXDocument(shape, true).Descendants().First(e => names.Contains(e.Name.LocalName));
        }

        /// <summary>
        /// 形状的路径列表元素 a:pathLst，预设形状（没有自定义路径）为 null
        /// </summary>
        /// <param name="shape">形状</param>
        /// <param name="copyFirst">是否先复制该形状</param>
        public static XElement GetShapePathLstXml(this Shape shape, bool copyFirst)
        {
            // FirstOrDefault gives null when there is no custom path, and MelviniaSegmentTypeList
            // uses that to choose its branch.
            return GetShapeXDocument(shape, copyFirst).Descendants().FirstOrDefault(e => e.Name.LocalName == "pathLst");
        }

        /// <summary>
        /// 形状各节点的类型，下标与 shape.Nodes 的下标相同（从 1 开始，第 0 项不用）。
        /// 自定义路径按 XML 读出：moveTo 为 MoveTo，lnTo 为 Line，cubicBezTo 为两个 Control 和一个 CurveCorner，
        /// close 把前一个节点标为 Close；预设形状按节点读出，终点与起点重合时最后一个节点为 Close
        /// </summary>
        public static List<PpSegmentType> MelviniaSegmentTypeList(this Shape shape)
        {
            // The leading MoveTo only fills index 0. For moveTo, lnTo, cubicBezTo, close the list
            // is [MoveTo, MoveTo, Line, Control, Control, Close].
            List<PpSegmentType> types = new List<PpSegmentType> { PpSegmentType.MoveTo };
            XElement pathLst = shape.GetShapePathLstXml(true);
            if (pathLst != null)
            {
                foreach (XElement path in pathLst.Elements().Where(e => e.Name.LocalName == "path"))
                {
                    foreach (XElement element in path.Elements())
                    {
                        switch (element.Name.LocalName)
                        {
                            case "moveTo":
                                types.Add(PpSegmentType.MoveTo);
                                break;
                            case "lnTo":
                                types.Add(PpSegmentType.Line);
                                break;
                            case "cubicBezTo":
                                types.Add(PpSegmentType.Control);
                                types.Add(PpSegmentType.Control);
                                types.Add(PpSegmentType.CurveCorner);
                                break;
                            case "close":
                                // close adds no node of its own; it re-marks the node already last
                                // in the list.
                                types[types.Count - 1] = PpSegmentType.Close;
                                break;
                        }
                    }
                }
            }
            else
            {
                ShapeNodes nodes = shape.Nodes;
                // This MoveTo is node 1; the one already in the list fills index 0.
                types.Add(PpSegmentType.MoveTo);
                for (int i = 2; i <= nodes.Count; i++)
                {
                    if (nodes[i].SegmentType == MsoSegmentType.msoSegmentCurve)
                    {
                        types.Add(PpSegmentType.Control);
                        types.Add(PpSegmentType.Control);
                        types.Add(PpSegmentType.CurveCorner);
                        i += 2;
                    }
                    else
                    {
                        types.Add(PpSegmentType.Line);
                    }
                }
                // A closed outline ends on its start node.
                PointF first = nodes[1].PointF();
                PointF last = nodes[nodes.Count].PointF();
                // The outline counts as closed only if it has more than two nodes and the last
                // node lies within 0.01 pt of the first on both axes.
                if (nodes.Count > 2 && Math.Abs(first.X - last.X) < 0.01 && Math.Abs(first.Y - last.Y) < 0.01)
                {
                    types[types.Count - 1] = PpSegmentType.Close;
                }
            }
            return types;
        }

        /// <summary>
        /// 形状的所有节点：类型按 MelviniaSegmentTypeList，坐标为节点的幻灯片坐标；直线为起点和终点两个节点
        /// </summary>
        public static List<PpShapeNode> GetShapeNodes(this Shape shape)
        {
            List<PpShapeNode> result = new List<PpShapeNode>();
            if (shape.Type == MsoShapeType.msoLine)
            {
                float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                // A straight line yields just its two end points, with no call to the type list.
                shape.GetMsoLinePoints(ref x1, ref y1, ref x2, ref y2);
                result.Add(new PpShapeNode(PpSegmentType.MoveTo, x1, y1));
                result.Add(new PpShapeNode(PpSegmentType.Line, x2, y2));
                return result;
            }
            List<PpSegmentType> types = shape.MelviniaSegmentTypeList();
            ShapeNodes nodes = shape.Nodes;
            for (int i = 1; i <= nodes.Count; i++)
            {
                PointF point = nodes[i].PointF();
                // types must have an entry for every node index from 1 to Count, which holds when
                // the XML path and Nodes describe the same points.
                result.Add(new PpShapeNode(types[i], point.X, point.Y));
            }
            return result;
        }

        /// <summary>
        /// 形状的名字，与 shapes 一一对应
        /// </summary>
        public static string[] GetShapesName(List<Shape> shapes)
        {
            return shapes.Select(s => s.Name).ToArray();
        }

        /// <summary>
        /// 把图片形状的原始媒体文件（如 gif 动图）从形状包中取出，保存到临时文件夹
        /// </summary>
        /// <returns>保存的文件路径；形状包中没有媒体文件时为空字符串</returns>
        public static string GetShapeMediaFile(Shape picture)
        {
            picture.Copy();
            GetClipboard();
            using (ZipFile zip = ReadClipboardPackage())
            {
                // Only the first entry under the media folder is taken; any others are ignored.
                ZipEntry media = zip.Entries.FirstOrDefault(e => e.FileName.StartsWith(MediaFolder));
                if (media == null) return string.Empty;
                // The file keeps the media entry's own name in the temp folder, and File.Create
                // overwrites an existing file of that name.
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(media.FileName));
                using (FileStream stream = File.Create(file))
                {
                    media.Extract(stream);
                }
                return file;
            }
        }

        private static ZipFile ReadClipboardPackage()
        {
            // The stream is rewound so that the zip reader starts at the package's first byte.
            MemoryStream package = Clipboard.GetData(ShapeClipboardFormat) as MemoryStream;
            package.Seek(0, SeekOrigin.Begin);
            return ZipFile.Read(package);
        }
        #endregion

        #region 由节点生成形状
        /// <summary>
        /// 由节点列表生成自由曲线（可含多个子路径）
        /// </summary>
        public static Shape ConvertToShape(List<PpShapeNode> nodes, Slide slide)
        {
            // The single node list is wrapped as a one-element list of subpaths.
            return ShapeMethod.MergeShapesByXml(slide, new List<List<PpShapeNode>> { nodes });
        }

        /// <summary>
        /// 按新的节点位置重新生成形状：新形状格式与原形状相同，原形状被删除
        /// </summary>
        /// <param name="shape">原形状</param>
        /// <param name="nodes">节点（由 GetShapeNodes 取得并修改了坐标）</param>
        /// <param name="slide">形状所在的幻灯片</param>
        /// <returns>新形状</returns>
        public static Shape SetShapeNodePosition(this Shape shape, List<PpShapeNode> nodes, Slide slide)
        {
            Shape newShape = ConvertToShape(nodes, slide);
            // The order matters: the format and name are taken from the old shape while it still
            // exists, and only then is it deleted.
            shape.PickUp();
            newShape.Apply();
            newShape.Name = shape.Name;
            shape.Delete();
            return newShape;
        }
        #endregion
    }
}

// Stand-in for PowerPoint's clipboard packages (NetOffice/PowerPoint): Copy of shapes and slides puts a zip package
// on the Windows Forms clipboard as PowerPoint does (shapes: "Art::GVML ClipFormat" with the DrawingML XML at
// clipboard/drawings/drawing1.xml; slides: "PowerPoint 12.0 Internal Slides" with ppt/slides/slideN.xml and its
// p:timing), and Paste builds the shapes and slides back from the package found there, so XML that the add-in
// rewrote comes back as shapes and effects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Ionic.Zip;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// Writes and reads the packages. The XML holds what the add-in reads and writes: ids and names, boxes (EMU),
    /// geometry (prstGeom or custGeom paths), the line's width, cap and join, pictures' media and the effects'
    /// targets. The rest of a shape (fill, text, picture, placeholder) and the effects' own settings, which
    /// PowerPoint keeps in XML the stand-in does not write, come from a snapshot taken at Copy, found again through
    /// the token in the zip's comment; a package without one gives shapes of PowerPoint's defaults.
    /// </summary>
    internal static class ClipboardPackage
    {
        internal const string ShapeFormat = "Art::GVML ClipFormat";
        internal const string SlideFormat = "PowerPoint 12.0 Internal Slides";
        private const string ShapeEntry = "clipboard/drawings/drawing1.xml";
        private const string ShapeMedia = "clipboard/media/";
        private const string SlideEntry = "ppt/slides/slide{0}.xml";
        private const string SlideMedia = "ppt/media/";
        private const int KeptSnapshots = 8;
        internal const double Emu = 12700;

        internal static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        internal static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";
        private static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace LC = "http://schemas.openxmlformats.org/drawingml/2006/lockedCanvas";

        // The snapshots of the last copies (slides off the presentation holding clones of the copied shapes and
        // their effects), by token, oldest first.
        private static readonly List<KeyValuePair<string, List<Slide>>> Snapshots = new List<KeyValuePair<string, List<Slide>>>();

        #region Copy

        /// <summary>
        /// Puts the shapes (in the given order) on the clipboard as a shape package.
        /// </summary>
        internal static void CopyShapes(IEnumerable<Shape> shapes)
        {
            List<Shape> list = shapes.ToList();
            if (list.Count == 0) throw new COMException("Copy : Invalid request.  Nothing appropriate is currently selected.");
            Slide holder = new Slide(list[0].Slide.Presentation);
            holder.Shapes.Items.AddRange(list.Select(s => s.CloneTo(holder.Shapes)));
            Media media = new Media(ShapeMedia);
            XElement canvas = new XElement(LC + "lockedCanvas",
                new XElement(A + "nvGrpSpPr", new XElement(A + "cNvPr", new XAttribute("id", 0), new XAttribute("name", "")), new XElement(A + "cNvGrpSpPr")),
                new XElement(A + "grpSpPr"),
                list.Select(s => ShapeXml(s, A, media)));
            XDocument doc = new XDocument(new XElement(A + "graphic", new XAttribute(XNamespace.Xmlns + "a", A),
                new XElement(A + "graphicData", new XAttribute("uri", LC.NamespaceName), canvas)));
            Put(ShapeFormat, new List<Slide> { holder }, zip =>
            {
                AddXml(zip, ShapeEntry, doc);
                media.AddTo(zip);
            });
        }

        /// <summary>
        /// Puts the slides on the clipboard as a slide package: slideN.xml with the shape tree and p:timing, whose
        /// spTgt spid names each effect's shape.
        /// </summary>
        internal static void CopySlides(IEnumerable<Slide> slides)
        {
            List<Slide> list = slides.ToList();
            List<Slide> holders = new List<Slide>();
            List<XDocument> docs = new List<XDocument>();
            Media media = new Media(SlideMedia);
            foreach (Slide slide in list)
            {
                Slide holder = new Slide(slide.Presentation);
                holder.TakeLayoutOf(slide);
                Dictionary<Shape, Shape> clones = new Dictionary<Shape, Shape>();
                foreach (Shape shape in slide.Shapes.Items)
                {
                    Shape clone = shape.CloneTo(holder.Shapes);
                    holder.Shapes.Items.Add(clone);
                    MapClones(shape, clone, clones);
                }
                XElement timing = new XElement(P + "childTnLst");
                foreach (Effect effect in slide.TimeLine.MainSequence.Items)
                {
                    Shape target;
                    if (effect.Shape == null || !clones.TryGetValue(effect.Shape, out target)) continue;
                    effect.CopyTo(holder.TimeLine.MainSequence, target);
                    timing.Add(new XElement(P + "par", new XElement(P + "cTn", new XElement(P + "childTnLst", new XElement(P + "set",
                        new XElement(P + "cBhvr", new XElement(P + "tgtEl", new XElement(P + "spTgt", new XAttribute("spid", effect.Shape.Id)))))))));
                }
                XElement tree = new XElement(P + "spTree",
                    new XElement(P + "nvGrpSpPr", new XElement(P + "cNvPr", new XAttribute("id", 1), new XAttribute("name", "")), new XElement(P + "cNvGrpSpPr"), new XElement(P + "nvPr")),
                    new XElement(P + "grpSpPr"),
                    slide.Shapes.Items.Select(s => ShapeXml(s, P, media)));
                docs.Add(new XDocument(new XElement(P + "sld",
                    new XAttribute(XNamespace.Xmlns + "a", A), new XAttribute(XNamespace.Xmlns + "r", R), new XAttribute(XNamespace.Xmlns + "p", P),
                    new XElement(P + "cSld", tree),
                    new XElement(P + "timing", new XElement(P + "tnLst", new XElement(P + "par", new XElement(P + "cTn", new XElement(P + "childTnLst",
                        new XElement(P + "seq", new XElement(P + "cTn", timing))))))))));
                holders.Add(holder);
            }
            Put(SlideFormat, holders, zip =>
            {
                for (int i = 0; i < docs.Count; i++) AddXml(zip, string.Format(SlideEntry, i + 1), docs[i]);
                media.AddTo(zip);
            });
        }

        private static void MapClones(Shape shape, Shape clone, Dictionary<Shape, Shape> map)
        {
            map[shape] = clone;
            if (shape.Children == null) return;
            for (int i = 0; i < shape.Children.Count; i++) MapClones(shape.Children[i], clone.Children[i], map);
        }

        private static void Put(string format, List<Slide> snapshot, Action<ZipFile> fill)
        {
            string token = Guid.NewGuid().ToString("N");
            Snapshots.Add(new KeyValuePair<string, List<Slide>>(token, snapshot));
            if (Snapshots.Count > KeptSnapshots) Snapshots.RemoveAt(0);
            MemoryStream stream = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                zip.Comment = token;
                fill(zip);
                zip.Save(stream);
            }
            stream.Seek(0, SeekOrigin.Begin);
            System.Windows.Forms.Clipboard.SetData(format, stream);
        }

        private static void AddXml(ZipFile zip, string name, XDocument doc)
        {
            MemoryStream xml = new MemoryStream();
            doc.Save(xml);
            zip.AddEntry(name, xml.ToArray());
        }

        /// <summary>
        /// The shape's element: p:sp / a:sp (autoshapes, text boxes, placeholders, freeforms), cxnSp (lines), pic
        /// (pictures) or grpSp (groups with their items); ns is a: in a shape package, p: in a slide.
        /// </summary>
        private static XElement ShapeXml(Shape s, XNamespace ns, Media media)
        {
            XElement cNvPr = new XElement(ns + "cNvPr", new XAttribute("id", s.Id), new XAttribute("name", s.Name));
            switch (s.Type)
            {
                case MsoShapeType.msoGroup:
                    return new XElement(ns + "grpSp",
                        new XElement(ns + "nvGrpSpPr", cNvPr, new XElement(ns + "cNvGrpSpPr")),
                        new XElement(ns + "grpSpPr", Xfrm(s, true)),
                        s.Children.Select(c => ShapeXml(c, ns, media)));
                case MsoShapeType.msoLine:
                    return new XElement(ns + "cxnSp",
                        new XElement(ns + "nvCxnSpPr", cNvPr, new XElement(ns + "cNvCxnSpPr")),
                        new XElement(ns + "spPr", Xfrm(s, false), PresetXml("line", null), LineXml(s.Line)));
                case MsoShapeType.msoPicture:
                    return new XElement(ns + "pic",
                        new XElement(ns + "nvPicPr", cNvPr, new XElement(ns + "cNvPicPr")),
                        new XElement(ns + "blipFill", new XElement(A + "blip", new XAttribute(R + "embed", media.Add(s)))),
                        new XElement(ns + "spPr", Xfrm(s, false), PresetXml("rect", null)));
                default:
                    return new XElement(ns + "sp",
                        new XElement(ns + "nvSpPr", cNvPr, new XElement(ns + "cNvSpPr")),
                        new XElement(ns + "spPr", Xfrm(s, false), s.Type == MsoShapeType.msoFreeform ? PathXml(s) : PresetXml(s), LineXml(s.Line)));
            }
        }

        private static XElement Xfrm(Shape s, bool group)
        {
            XElement xfrm = new XElement(A + "xfrm");
            if (s.Rotation != 0) xfrm.Add(new XAttribute("rot", (long)Math.Round(s.Rotation * 60000)));
            if (s.HorizontalFlip == MsoTriState.msoTrue) xfrm.Add(new XAttribute("flipH", 1));
            if (s.VerticalFlip == MsoTriState.msoTrue) xfrm.Add(new XAttribute("flipV", 1));
            xfrm.Add(new XElement(A + "off", new XAttribute("x", ToEmu(s.Left)), new XAttribute("y", ToEmu(s.Top))),
                new XElement(A + "ext", new XAttribute("cx", ToEmu(s.Width)), new XAttribute("cy", ToEmu(s.Height))));
            // A group's items are written in slide coordinates: its child frame is its own frame.
            if (group)
                xfrm.Add(new XElement(A + "chOff", new XAttribute("x", ToEmu(s.Left)), new XAttribute("y", ToEmu(s.Top))),
                    new XElement(A + "chExt", new XAttribute("cx", ToEmu(s.Width)), new XAttribute("cy", ToEmu(s.Height))));
            return xfrm;
        }

        private static XElement PresetXml(Shape s)
        {
            return PresetXml(PresetName(s.AutoShapeType), s.AdjustmentValues);
        }

        private static XElement PresetXml(string prst, float[] adjustments)
        {
            XElement avLst = new XElement(A + "avLst");
            for (int i = 0; adjustments != null && i < adjustments.Length; i++)
                avLst.Add(new XElement(A + "gd", new XAttribute("name", adjustments.Length == 1 ? "adj" : "adj" + (i + 1)),
                    new XAttribute("fmla", "val " + (long)Math.Round(adjustments[i] * 100000))));
            return new XElement(A + "prstGeom", new XAttribute("prst", prst), avLst);
        }

        /// <summary>
        /// A freeform's custGeom: one path in EMU of its box; each figure a moveTo, lnTo / cubicBezTo for its
        /// segments, and close when it ends on its start point.
        /// </summary>
        private static XElement PathXml(Shape s)
        {
            RectangleF box = new RectangleF(s.Left, s.Top, s.Width, s.Height);
            XElement path = new XElement(A + "path", new XAttribute("w", ToEmu(box.Width)), new XAttribute("h", ToEmu(box.Height)));
            List<PathNode> nodes = s.Path;
            int start = 0;
            for (int i = 0; i < nodes.Count; i++)
            {
                PathNode n = nodes[i];
                if (n.StartsFigure || i == 0)
                {
                    start = i;
                    path.Add(new XElement(A + "moveTo", Pt(n, box)));
                }
                else if (n.IsControl && i + 2 < nodes.Count)
                {
                    path.Add(new XElement(A + "cubicBezTo", Pt(n, box), Pt(nodes[i + 1], box), Pt(nodes[i + 2], box)));
                    i += 2;
                }
                else
                {
                    path.Add(new XElement(A + "lnTo", Pt(n, box)));
                }
                bool figureEnds = i + 1 >= nodes.Count || nodes[i + 1].StartsFigure;
                if (figureEnds && i > start && Geometry.Same(nodes[i].X, nodes[i].Y, nodes[start].X, nodes[start].Y))
                    path.Add(new XElement(A + "close"));
            }
            return new XElement(A + "custGeom", new XElement(A + "avLst"), new XElement(A + "gdLst"), new XElement(A + "ahLst"), new XElement(A + "cxnLst"),
                new XElement(A + "rect", new XAttribute("l", "l"), new XAttribute("t", "t"), new XAttribute("r", "r"), new XAttribute("b", "b")),
                new XElement(A + "pathLst", path));
        }

        private static XElement Pt(PathNode n, RectangleF box)
        {
            return new XElement(A + "pt", new XAttribute("x", ToEmu(n.X - box.X)), new XAttribute("y", ToEmu(n.Y - box.Y)));
        }

        private static XElement LineXml(LineFormat line)
        {
            string cap = line.CapStyle == MsoLineCapStyle.msoLineCapRound ? "rnd" : line.CapStyle == MsoLineCapStyle.msoLineCapSquare ? "sq" : "flat";
            string join = line.JoinStyle == MsoLineJoinStyle.msoLineJoinBevel ? "bevel" : line.JoinStyle == MsoLineJoinStyle.msoLineJoinMiter ? "miter" : "round";
            return new XElement(A + "ln", new XAttribute("w", ToEmu(line.Weight)), new XAttribute("cap", cap), new XElement(A + join));
        }

        private static long ToEmu(double points)
        {
            return (long)Math.Round(points * Emu);
        }

        /// <summary>
        /// DrawingML's preset name of an autoshape type (the stand-in's own types; others by their name).
        /// </summary>
        internal static string PresetName(MsoAutoShapeType type)
        {
            switch (type)
            {
                case MsoAutoShapeType.msoShapeRectangle: return "rect";
                case MsoAutoShapeType.msoShapeRoundedRectangle: return "roundRect";
                case MsoAutoShapeType.msoShapeOval: return "ellipse";
                case MsoAutoShapeType.msoShapeIsoscelesTriangle: return "triangle";
                case MsoAutoShapeType.msoShapeRightTriangle: return "rtTriangle";
                case MsoAutoShapeType.msoShapeRegularPentagon: return "pentagon";
            }
            string name = type.ToString().Substring("msoShape".Length);
            if (name.EndsWith("pointStar")) return "star" + name.Substring(0, name.Length - "pointStar".Length);
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }

        // The media of the pictures written in a package, as imageN files in the package's media folder.
        private class Media
        {
            private readonly string _folder;
            private readonly List<KeyValuePair<string, byte[]>> _files = new List<KeyValuePair<string, byte[]>>();

            internal Media(string folder)
            {
                _folder = folder;
            }

            /// <summary>The picture's media file; its relationship id.</summary>
            internal string Add(Shape picture)
            {
                if (picture.PictureData == null) return "";
                _files.Add(new KeyValuePair<string, byte[]>(_folder + "image" + (_files.Count + 1) + Extension(picture), picture.PictureData));
                return "rId" + _files.Count;
            }

            internal void AddTo(ZipFile zip)
            {
                foreach (KeyValuePair<string, byte[]> file in _files) zip.AddEntry(file.Key, file.Value);
            }

            private static string Extension(Shape picture)
            {
                string ext = Path.GetExtension(picture.PictureFile ?? "");
                if (ext != "") return ext.ToLowerInvariant();
                byte[] d = picture.PictureData;
                if (d.Length > 3 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F') return ".gif";
                if (d.Length > 2 && d[0] == 0xFF && d[1] == 0xD8) return ".jpeg";
                if (d.Length > 2 && d[0] == 'B' && d[1] == 'M') return ".bmp";
                return ".png";
            }
        }

        #endregion

        #region Paste

        /// <summary>
        /// The shapes of the clipboard's shape package added at the front of the collection, in the package's
        /// order; with metafile, one picture of them (see Shape.MetafileOf).
        /// </summary>
        internal static List<Shape> PasteShapes(Shapes target, bool metafile)
        {
            using (ZipFile zip = Read(ShapeFormat))
            {
                List<Slide> snapshot = Snapshot(zip);
                XDocument doc = LoadXml(zip[ShapeEntry]);
                XElement canvas = doc.Descendants().FirstOrDefault(e => e.Name.LocalName == "lockedCanvas") ?? doc.Root;
                List<Shape> shapes = Shape.FromXml(canvas, snapshot == null ? null : snapshot[0].Shapes.Items, target, false);
                if (metafile) shapes = new List<Shape> { Shape.MetafileOf(shapes, target) };
                target.Items.AddRange(shapes);
                DocumentWindow window = target.Slide.Presentation.Window;
                if (window.View.CurrentSlide == target.Slide) window.Selection.SelectShapes(target.Slide, shapes, true);
                return shapes;
            }
        }

        /// <summary>
        /// The slides of the clipboard's slide package inserted at the 1-based index: their shapes keep their ids
        /// and names, their effects are the package's timing (each on the shape its spTgt spid names), their layout
        /// is the target master's layout at the source layout's place.
        /// </summary>
        internal static List<Slide> PasteSlides(Presentation presentation, int index)
        {
            using (ZipFile zip = Read(SlideFormat))
            {
                List<Slide> snapshot = Snapshot(zip);
                List<Slide> result = new List<Slide>();
                for (int n = 1; zip[string.Format(SlideEntry, n)] != null; n++)
                {
                    Slide source = snapshot != null && n <= snapshot.Count ? snapshot[n - 1] : null;
                    XDocument doc = LoadXml(zip[string.Format(SlideEntry, n)]);
                    Slide slide = new Slide(presentation);
                    presentation.Slides.Items.Insert(index - 1 + result.Count, slide);
                    if (source != null) slide.TakeLayoutOf(source);
                    XElement tree = doc.Descendants().First(e => e.Name.LocalName == "spTree");
                    slide.Shapes.Items.AddRange(Shape.FromXml(tree, source == null ? null : source.Shapes.Items, slide.Shapes, true));
                    List<XElement> targets = doc.Descendants().Where(e => e.Name.LocalName == "timing").Descendants()
                        .Where(e => e.Name.LocalName == "spTgt").ToList();
                    for (int i = 0; source != null && i < targets.Count && i < source.TimeLine.MainSequence.Items.Count; i++)
                    {
                        Shape shape = FindById(slide.Shapes.Items, Convert.ToInt32(targets[i].Attribute("spid").Value));
                        if (shape != null) source.TimeLine.MainSequence.Items[i].CopyTo(slide.TimeLine.MainSequence, shape);
                    }
                    result.Add(slide);
                }
                if (result.Count == 0) throw new COMException("Slides.Paste : Invalid request.  Clipboard is empty or contains data which may not be pasted here.");
                View view = presentation.Window.View;
                if (view.CurrentSlide == null) view.CurrentSlide = result[0];
                return result;
            }
        }

        private static Shape FindById(List<Shape> shapes, int id)
        {
            foreach (Shape s in shapes)
            {
                if (s.Id == id) return s;
                Shape item = s.Children == null ? null : FindById(s.Children, id);
                if (item != null) return item;
            }
            return null;
        }

        // The package on the clipboard in the format (read from a copy of its bytes, as the add-in may have
        // closed the stream it put there).
        private static ZipFile Read(string format)
        {
            MemoryStream stream = System.Windows.Forms.Clipboard.GetData(format) as MemoryStream;
            if (stream == null) throw new COMException("Paste : Invalid request.  Clipboard is empty or contains data which may not be pasted here.");
            return ZipFile.Read(new MemoryStream(stream.ToArray()));
        }

        private static List<Slide> Snapshot(ZipFile zip)
        {
            return Snapshots.Where(s => s.Key == zip.Comment).Select(s => s.Value).FirstOrDefault();
        }

        private static XDocument LoadXml(ZipEntry entry)
        {
            if (entry == null) throw new COMException("Paste : Invalid request.  Clipboard is empty or contains data which may not be pasted here.");
            using (MemoryStream xml = new MemoryStream())
            {
                entry.Extract(xml);
                xml.Seek(0, SeekOrigin.Begin);
                return XDocument.Load(xml);
            }
        }

        #endregion
    }

    public partial class Shape
    {
        private static readonly string[] XmlKinds = { "sp", "cxnSp", "pic", "grpSp" };

        // The element name a shape is written as.
        private string XmlKind
        {
            get
            {
                switch (_type)
                {
                    case MsoShapeType.msoGroup: return "grpSp";
                    case MsoShapeType.msoLine: return "cxnSp";
                    case MsoShapeType.msoPicture: return "pic";
                    default: return "sp";
                }
            }
        }

        /// <summary>
        /// The shapes of the parent's shape elements, not yet in a collection. Each starts from the source shape
        /// at its place (of the same kind) for what the XML does not hold, then takes the XML's name (and id with
        /// keepId), box, rotation, flips, geometry and line width, cap and join.
        /// </summary>
        internal static List<Shape> FromXml(XElement parent, List<Shape> sources, Shapes owner, bool keepId)
        {
            List<XElement> elements = parent.Elements().Where(e => XmlKinds.Contains(e.Name.LocalName)).ToList();
            List<Shape> shapes = new List<Shape>();
            for (int i = 0; i < elements.Count; i++)
            {
                Shape source = sources != null && i < sources.Count ? sources[i] : null;
                shapes.Add(FromXml(elements[i], source, owner, keepId));
            }
            return shapes;
        }

        private static Shape FromXml(XElement e, Shape source, Shapes owner, bool keepId)
        {
            string kind = e.Name.LocalName;
            if (source != null && source.XmlKind != kind) source = null;
            XElement spPr = Child(e, kind == "grpSp" ? "grpSpPr" : "spPr");
            XElement xfrm = Child(spPr, "xfrm");
            RectangleF box = XfrmBox(xfrm);
            Shape shape;
            if (kind == "grpSp")
            {
                shape = new Shape(owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeNotPrimitive);
                shape.Children = FromXml(e, source == null ? null : source.Children, owner, keepId);
                shape.Children.ForEach(c => c.ParentGroup = shape);
            }
            else
            {
                if (source != null) shape = source.CloneTo(owner);
                else if (kind == "cxnSp") shape = new Shape(owner, MsoShapeType.msoLine, MsoAutoShapeType.msoShapeNotPrimitive);
                else if (kind == "pic") shape = new Shape(owner, MsoShapeType.msoPicture, MsoAutoShapeType.msoShapeRectangle);
                else shape = new Shape(owner, MsoShapeType.msoAutoShape, MsoAutoShapeType.msoShapeRectangle);
                XElement custGeom = Child(spPr, "custGeom");
                if (custGeom != null)
                {
                    shape._type = MsoShapeType.msoFreeform;
                    shape._autoShapeType = MsoAutoShapeType.msoShapeNotPrimitive;
                    shape.AdjustmentValues = new float[0];
                    shape.Path = ReadPath(custGeom, box);
                    shape.Frame = box;
                }
                else
                {
                    if (shape._type == MsoShapeType.msoFreeform)
                    {
                        XElement prstGeom = Child(spPr, "prstGeom");
                        string prst = prstGeom == null ? "rect" : (string)prstGeom.Attribute("prst");
                        shape._type = MsoShapeType.msoAutoShape;
                        shape._autoShapeType = Enum.GetValues(typeof(MsoAutoShapeType)).Cast<MsoAutoShapeType>()
                            .Where(t => t.ToString().StartsWith("msoShape")).FirstOrDefault(t => ClipboardPackage.PresetName(t) == prst);
                        if (shape._autoShapeType == 0) shape._autoShapeType = MsoAutoShapeType.msoShapeRectangle;
                        shape.AdjustmentValues = Geometry.DefaultAdjustments(shape._autoShapeType);
                        shape.Path = null;
                    }
                    shape.SetBox(box.X, box.Y, box.Width, box.Height);
                }
                XElement ln = Child(spPr, "ln");
                if (ln != null) ReadLine(ln, shape._line);
            }
            if (xfrm != null)
            {
                shape.Rotation = (float)(Number(xfrm, "rot") / 60000);
                shape._flipH = IsOn(xfrm, "flipH");
                shape._flipV = IsOn(xfrm, "flipV");
            }
            XElement cNvPr = e.Elements().First(x => x.Name.LocalName.StartsWith("nv")).Elements().First(x => x.Name.LocalName == "cNvPr");
            shape._name = (string)cNvPr.Attribute("name") ?? shape._name;
            if (keepId)
            {
                shape._id = (int)Number(cNvPr, "id");
                owner.NextId = Math.Max(owner.NextId, shape._id + 1);
            }
            return shape;
        }

        private static XElement Child(XElement e, string localName)
        {
            return e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == localName);
        }

        private static double Number(XElement e, string attribute)
        {
            XAttribute a = e == null ? null : e.Attribute(attribute);
            return a == null ? 0 : double.Parse(a.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        private static bool IsOn(XElement e, string attribute)
        {
            string value = (string)e.Attribute(attribute);
            return value == "1" || value == "true";
        }

        // The box of an xfrm (off and ext) in points.
        private static RectangleF XfrmBox(XElement xfrm)
        {
            XElement off = Child(xfrm, "off"), ext = Child(xfrm, "ext");
            double e = ClipboardPackage.Emu;
            return new RectangleF((float)(Number(off, "x") / e), (float)(Number(off, "y") / e), (float)(Number(ext, "cx") / e), (float)(Number(ext, "cy") / e));
        }

        /// <summary>
        /// The nodes of a custGeom's paths in slide points: a path's w and h span the box; moveTo starts a
        /// figure, lnTo adds a line, cubicBezTo a curve, close ends the figure on its start point.
        /// </summary>
        private static List<PathNode> ReadPath(XElement custGeom, RectangleF box)
        {
            List<PathNode> nodes = new List<PathNode>();
            foreach (XElement path in custGeom.Descendants().Where(x => x.Name.LocalName == "path"))
            {
                double w = Number(path, "w"), h = Number(path, "h");
                double sx = w > 0 ? box.Width / w : 1 / ClipboardPackage.Emu;
                double sy = h > 0 ? box.Height / h : 1 / ClipboardPackage.Emu;
                int start = -1;
                foreach (XElement segment in path.Elements())
                {
                    List<PointF> pts = segment.Elements().Where(x => x.Name.LocalName == "pt")
                        .Select(p => new PointF((float)(box.X + Number(p, "x") * sx), (float)(box.Y + Number(p, "y") * sy))).ToList();
                    switch (segment.Name.LocalName)
                    {
                        case "moveTo":
                        case "lnTo":
                            bool starts = segment.Name.LocalName == "moveTo" || start < 0;
                            if (starts) start = nodes.Count;
                            nodes.Add(new PathNode(pts[0].X, pts[0].Y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, starts));
                            break;
                        case "cubicBezTo":
                            nodes.AddRange(Geometry.CurveNodes(pts[0].X, pts[0].Y, pts[1].X, pts[1].Y, pts[2].X, pts[2].Y, MsoEditingType.msoEditingCorner));
                            break;
                        case "close":
                            PathNode first = nodes[start], last = nodes[nodes.Count - 1];
                            if (!Geometry.Same(first.X, first.Y, last.X, last.Y))
                                nodes.Add(new PathNode(first.X, first.Y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, false));
                            break;
                    }
                }
            }
            return nodes;
        }

        private static void ReadLine(XElement ln, LineFormat line)
        {
            if (ln.Attribute("w") != null) line.Weight = (float)(Number(ln, "w") / ClipboardPackage.Emu);
            switch ((string)ln.Attribute("cap"))
            {
                case "rnd": line.CapStyle = MsoLineCapStyle.msoLineCapRound; break;
                case "sq": line.CapStyle = MsoLineCapStyle.msoLineCapSquare; break;
                case "flat": line.CapStyle = MsoLineCapStyle.msoLineCapFlat; break;
            }
            foreach (XElement join in ln.Elements())
            {
                switch (join.Name.LocalName)
                {
                    case "round": line.JoinStyle = MsoLineJoinStyle.msoLineJoinRound; break;
                    case "bevel": line.JoinStyle = MsoLineJoinStyle.msoLineJoinBevel; break;
                    case "miter": line.JoinStyle = MsoLineJoinStyle.msoLineJoinMiter; break;
                }
            }
        }

        /// <summary>
        /// An enhanced metafile picture of the shapes as PowerPoint pastes it. Ungrouping it gives the drawing
        /// object PowerPoint converts it to: a group of an "AutoShape" frame over the metafile's bounds, each
        /// filled or outlined shape's outline as a freeform, and for text its glyph outlines twice, filled with the
        /// text's colour and outlined with the text's line. The stand-in keeps the picture as a group holding
        /// that drawing group, so that Ungroup gives it.
        /// </summary>
        internal static Shape MetafileOf(List<Shape> shapes, Shapes owner)
        {
            List<Shape> leaves = new List<Shape>();
            shapes.ForEach(s => s.AddLeaves(leaves));
            RectangleF bounds = shapes.Select(s => s.Box).Aggregate(RectangleF.Union);
            Shape frame = new Shape(owner, MsoShapeType.msoAutoShape, MsoAutoShapeType.msoShapeRectangle);
            frame.SetBox(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            frame._name = "AutoShape " + (frame._id - 1);
            frame._fill.Visible = MsoTriState.msoFalse;
            frame._line.Visible = MsoTriState.msoFalse;
            List<Shape> pieces = new List<Shape> { frame };
            foreach (Shape s in leaves)
            {
                bool painted = s._fill.Visible == MsoTriState.msoTrue || s._line.Visible == MsoTriState.msoTrue;
                if (painted && s._type != MsoShapeType.msoTextBox)
                {
                    Shape outline = Polygons(s.GetOutlinePolygons(), owner);
                    outline._fill = s._fill.Clone();
                    outline._line = s._line.Clone(outline);
                    pieces.Add(outline);
                }
                List<List<PointF>> glyphs = s.GetGlyphPolygons();
                if (glyphs.Count == 0) continue;
                Shape fill = Polygons(glyphs, owner);
                fill._fill.ForeColor.RGB = s.Text.FillColor.RGB;
                fill._line.Visible = MsoTriState.msoFalse;
                Shape line = Polygons(glyphs, owner);
                line._fill.Visible = MsoTriState.msoFalse;
                line._line.ForeColor.RGB = s.Text.LineColor.RGB;
                line._line.Weight = s.Text.LineWeight;
                pieces.Add(fill);
                pieces.Add(line);
            }
            Shape drawing = new Shape(owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeNotPrimitive);
            drawing.Children = pieces;
            pieces.ForEach(p => p.ParentGroup = drawing);
            Shape picture = new Shape(owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeNotPrimitive);
            picture._name = "Picture " + (picture._id - 1);
            picture.Children = new List<Shape> { drawing };
            drawing.ParentGroup = picture;
            return picture;
        }

        private void AddLeaves(List<Shape> leaves)
        {
            if (Children == null) leaves.Add(this);
            else Children.ForEach(c => c.AddLeaves(leaves));
        }

        /// <summary>
        /// A freeform (not yet in a collection) of closed polygons in slide points.
        /// </summary>
        internal static Shape Polygons(IEnumerable<List<PointF>> polygons, Shapes owner)
        {
            List<PathNode> nodes = new List<PathNode>();
            foreach (List<PointF> polygon in polygons)
            {
                if (polygon.Count < 2) continue;
                for (int i = 0; i < polygon.Count; i++)
                    nodes.Add(new PathNode(polygon[i].X, polygon[i].Y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, i == 0));
                PointF first = polygon[0], last = polygon[polygon.Count - 1];
                if (!Geometry.Same(first.X, first.Y, last.X, last.Y))
                    nodes.Add(new PathNode(first.X, first.Y, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, false));
            }
            Shape shape = new Shape(owner, MsoShapeType.msoFreeform, MsoAutoShapeType.msoShapeNotPrimitive);
            shape.Path = nodes;
            return shape;
        }
    }

    public partial class _Slide
    {
        /// <summary>
        /// Takes the layout of the slide, or the layout at its place in this presentation's master (a slide
        /// from another presentation), without adding placeholders.
        /// </summary>
        internal void TakeLayoutOf(_Slide source)
        {
            CustomLayout layout = source.customLayout;
            if (layout == null || layout.Master == Presentation.SlideMaster)
            {
                customLayout = layout;
                return;
            }
            List<CustomLayout> layouts = Presentation.SlideMaster.CustomLayouts.Items;
            int index = layout.Master.CustomLayouts.Items.IndexOf(layout);
            customLayout = index >= 0 && index < layouts.Count ? layouts[index] : layouts[0];
        }
    }
}

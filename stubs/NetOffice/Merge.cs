// Stand-in for PowerPoint's Merge Shapes (NetOffice/PowerPoint): ShapeRange.MergeShapes (combine, intersect,
// subtract) on the shapes' flattened outlines, a text box taking part through its glyph outlines; the
// polygon work is handed to Clipper2.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using Clipper2Lib;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    public partial class ShapeRange
    {
        /// <summary>
        /// Merges the shapes: combine (areas covered an odd number of times), intersect, subtract (the others taken
        /// from the primary shape). The result replaces the shapes as one freeform with the primary shape's format,
        /// at its z-position, selected; an empty result leaves none.
        /// </summary>
        private void Merge(MsoMergeCmd mergeCmd, Shape primary)
        {
            if (Items.Count < 2) throw new COMException("ShapeRange.MergeShapes : Invalid request.  Select two or more shapes.");
            if (primary == null || !Items.Contains(primary)) primary = Items[0];
            List<PathsD> regions = Items.Select(s => s.MergeRegion()).ToList();
            List<PathsD> pieces = new List<PathsD>();
            switch (mergeCmd)
            {
                case MsoMergeCmd.msoMergeCombine:
                    pieces.Add(Clipper.Union(Join(regions), FillRule.EvenOdd));
                    break;
                case MsoMergeCmd.msoMergeIntersect:
                    pieces.Add(regions.Skip(1).Aggregate(regions[0], (a, b) => Clipper.Intersect(a, b, FillRule.NonZero)));
                    break;
                case MsoMergeCmd.msoMergeSubtract:
                    PathsD others = Clipper.Union(Join(regions.Where((r, i) => Items[i] != primary)), FillRule.NonZero);
                    pieces.Add(Clipper.Difference(regions[Items.IndexOf(primary)], others, FillRule.NonZero));
                    break;
                default:
                    throw new COMException("ShapeRange.MergeShapes : Invalid request.");
            }
            Shape.ReplaceByMerge(Items, primary, pieces.Where(p => Math.Abs(Clipper.Area(p)) > 0.01).ToList());
        }

        private static PathsD Join(IEnumerable<PathsD> regions)
        {
            PathsD all = new PathsD();
            foreach (PathsD r in regions) all.AddRange(r);
            return all;
        }
    }

    public partial class Shape
    {
        /// <summary>
        /// The area the shape brings to a merge: a text box its glyphs, other shapes their outline (figures
        /// overlapping an odd number of times).
        /// </summary>
        internal PathsD MergeRegion()
        {
            bool text = _type == MsoShapeType.msoTextBox;
            PathsD paths = new PathsD();
            foreach (List<PointF> polygon in text ? GetGlyphPolygons() : GetOutlinePolygons())
            {
                if (polygon.Count < 3) continue;
                paths.Add(new PathD(polygon.Select(p => new PointD(p.X, p.Y))));
            }
            return Clipper.Union(paths, text ? FillRule.NonZero : FillRule.EvenOdd);
        }

        /// <summary>
        /// Puts freeforms of the pieces where the primary shape is in the z-order (in its group), with its fill
        /// and line (a text box: its text's colour; a picture: the picture as the fill), deletes the merged shapes
        /// and selects the new ones.
        /// </summary>
        internal static void ReplaceByMerge(List<Shape> merged, Shape primary, List<PathsD> pieces)
        {
            List<Shape> container = primary.Container;
            int index = container.IndexOf(primary);
            List<Shape> results = new List<Shape>();
            foreach (PathsD piece in pieces)
            {
                Shape result = Polygons(piece.Select(path => path.Select(p => new PointF((float)p.x, (float)p.y)).ToList()), primary.Owner);
                result.ParentGroup = primary.ParentGroup;
                result._fill = primary._fill.Clone();
                result._line = primary._line.Clone(result);
                if (primary._type == MsoShapeType.msoTextBox)
                {
                    result._fill.Visible = MsoTriState.msoTrue;
                    result._fill.ForeColor.RGB = primary.Text.FillColor.RGB;
                }
                if (primary._type == MsoShapeType.msoPicture && primary.PictureData != null)
                    result._fill.SetPicture(primary.PictureData);
                results.Add(result);
            }
            container.InsertRange(index, results);
            foreach (Shape s in merged) s.Delete();
            DocumentWindow window = primary.Slide.Presentation.Window;
            if (window.View.CurrentSlide == primary.Slide) window.Selection.SelectShapes(primary.Slide, results, true);
        }

        /// <summary>
        /// The outlines of the shape's text (the Latin font's glyphs at its size, laid out from the top left inside
        /// the margins, wrapped to the box's width as the text frame says), flattened and turned with the shape.
        /// </summary>
        internal List<List<PointF>> GetGlyphPolygons()
        {
            List<List<PointF>> result = new List<List<PointF>>();
            if (string.IsNullOrEmpty(Text.Text)) return result;
            RectangleF box = Box;
            using (GraphicsPath path = new GraphicsPath())
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            using (Matrix turn = new Matrix())
            {
                if (Text.WordWrap != MsoTriState.msoTrue) format.FormatFlags |= StringFormatFlags.NoWrap;
                RectangleF layout = new RectangleF(box.X + Text.MarginLeft, box.Y + Text.MarginTop,
                    Math.Max(1, box.Width - Text.MarginLeft - Text.MarginRight), 100000);
                path.AddString(Text.Text.Replace("\r\n", "\n").Replace('\r', '\n').Replace('\v', '\n'), FontFamilyOf(Text.Name),
                    (int)FontStyle.Regular, Text.Size, layout, format);
                turn.RotateAt(_rotation, new PointF(box.X + box.Width / 2, box.Y + box.Height / 2));
                path.Flatten(turn, 0.1f);
                if (path.PointCount == 0) return result;
                PointF[] points = path.PathPoints;
                byte[] types = path.PathTypes;
                List<PointF> figure = null;
                for (int i = 0; i < points.Length; i++)
                {
                    if ((types[i] & 0x07) == 0)
                    {
                        figure = new List<PointF>();
                        result.Add(figure);
                    }
                    figure.Add(points[i]);
                }
            }
            return result;
        }

        private static FontFamily FontFamilyOf(string name)
        {
            try
            {
                return new FontFamily(name);
            }
            catch (ArgumentException)
            {
                return FontFamily.GenericSansSerif;
            }
        }
    }

    public partial class FillFormat
    {
        /// <summary>
        /// Fills with the picture (a merge whose primary shape is a picture).
        /// </summary>
        internal void SetPicture(byte[] data)
        {
            PictureData = data;
            Visible = MsoTriState.msoTrue;
        }
    }
}

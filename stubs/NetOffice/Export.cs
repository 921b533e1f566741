// Stand-in for PowerPoint's renderer behind Shape.Export, ShapeRange.Export and Slide.Export (NetOffice/PowerPoint):
// an image of the requested size and format in which each visible shape is its outline filled with its fill colour
// (a picture: its image), on white, drawn with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NetOffice.OfficeApi.Enums;

namespace NetOffice.PowerPointApi
{
    internal static class Renderer
    {
        // PowerPoint exports at 96 pixels per inch by default.
        private const float PixelsPerPoint = 96f / 72f;

        /// <summary>
        /// Exports the shapes in the box their outlines take on the slide, at 96 dpi, as PNG (the one shape format
        /// the callers ask for).
        /// </summary>
        internal static void ExportShapes(List<Shape> shapes, string file)
        {
            RectangleF area = shapes.Select(s => s.DrawnBounds()).Aggregate(RectangleF.Union);
            int width = Math.Max(1, (int)Math.Round(area.Width * PixelsPerPoint));
            int height = Math.Max(1, (int)Math.Round(area.Height * PixelsPerPoint));
            Export(shapes, area, width, height, file, ImageFormat.Png);
        }

        /// <summary>
        /// Exports the slide at the given pixel size (0: the slide's size at 96 dpi; one of them 0: in proportion).
        /// </summary>
        internal static void ExportSlide(Slide slide, string file, string filterName, int width, int height)
        {
            PageSetup page = slide.Presentation.PageSetup;
            if (width <= 0 && height <= 0)
            {
                width = (int)Math.Round(page.SlideWidth * PixelsPerPoint);
                height = (int)Math.Round(page.SlideHeight * PixelsPerPoint);
            }
            else if (width <= 0)
            {
                width = (int)Math.Round(height * page.SlideWidth / page.SlideHeight);
            }
            else if (height <= 0)
            {
                height = (int)Math.Round(width * page.SlideHeight / page.SlideWidth);
            }
            Export(slide.Shapes.Items, new RectangleF(0, 0, page.SlideWidth, page.SlideHeight), width, height, file, FilterFormat(filterName));
        }

        private static void Export(List<Shape> shapes, RectangleF area, int width, int height, string file, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.ScaleTransform(width / Math.Max(area.Width, 0.01f), height / Math.Max(area.Height, 0.01f));
                    g.TranslateTransform(-area.X, -area.Y);
                    foreach (Shape shape in shapes) shape.Draw(g);
                }
                bitmap.Save(file, format);
            }
        }

        // A filter name as PowerPoint takes it ("PNG", ".jpg" ...); the callers ask for PNG or JPEG.
        private static ImageFormat FilterFormat(string filterName)
        {
            switch (filterName.TrimStart('.').ToLowerInvariant())
            {
                case "jpg":
                case "jpeg": return ImageFormat.Jpeg;
                default: return ImageFormat.Png;
            }
        }
    }

    public partial class Shape
    {
        /// <summary>
        /// The box the shape's outline takes on the slide (flips and rotation applied).
        /// </summary>
        internal RectangleF DrawnBounds()
        {
            List<PointF> points = GetOutlinePolygons().SelectMany(p => p).ToList();
            if (points.Count == 0) return Box;
            float left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return new RectangleF(left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
        }

        /// <summary>
        /// Draws the visible shape: a group its items (turned with it), a picture (or a picture placeholder holding
        /// one) its image in its box (cropped), others their outline filled with the fill colour (or the fill's picture).
        /// </summary>
        internal void Draw(Graphics g)
        {
            if (Visible == MsoTriState.msoFalse) return;
            RectangleF box = Box;
            GraphicsState state = g.Save();
            if (_type == MsoShapeType.msoGroup)
            {
                Turn(g, box, _rotation);
                Children.ForEach(c => c.Draw(g));
            }
            else if (_type == MsoShapeType.msoPicture || PictureData != null)
            {
                if (PictureData != null)
                {
                    Turn(g, box, _rotation);
                    DrawImage(g, PictureData, box, true);
                }
            }
            else if (_fill.Visible == MsoTriState.msoTrue)
            {
                using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
                {
                    foreach (List<PointF> polygon in GetOutlinePolygons())
                    {
                        if (polygon.Count >= 3) path.AddPolygon(polygon.ToArray());
                    }
                    if (_fill.PictureData != null)
                    {
                        g.SetClip(path);
                        DrawImage(g, _fill.PictureData, DrawnBounds(), false);
                    }
                    else
                    {
                        int rgb = _fill.ForeColor.RGB;
                        int alpha = (int)Math.Round(255 * (1 - Math.Min(1, Math.Max(0, _fill.Transparency))));
                        using (Brush brush = new SolidBrush(Color.FromArgb(alpha, rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF)))
                            g.FillPath(brush, path);
                    }
                }
            }
            g.Restore(state);
        }

        private static void Turn(Graphics g, RectangleF box, float rotation)
        {
            if (rotation == 0) return;
            g.TranslateTransform(box.X + box.Width / 2, box.Y + box.Height / 2);
            g.RotateTransform(rotation);
            g.TranslateTransform(-(box.X + box.Width / 2), -(box.Y + box.Height / 2));
        }

        // Draws the image into the box; with crop, only the part the picture's cropping leaves.
        private void DrawImage(Graphics g, byte[] data, RectangleF box, bool crop)
        {
            using (Image image = Image.FromStream(new MemoryStream(data)))
            {
                RectangleF source = new RectangleF(0, 0, image.Width, image.Height);
                if (crop)
                {
                    float fullWidth = box.Width + CropLeft + CropRight, fullHeight = box.Height + CropTop + CropBottom;
                    source = new RectangleF(image.Width * CropLeft / fullWidth, image.Height * CropTop / fullHeight,
                        image.Width * box.Width / fullWidth, image.Height * box.Height / fullHeight);
                }
                g.DrawImage(image, box, source, GraphicsUnit.Pixel);
            }
        }
    }
}

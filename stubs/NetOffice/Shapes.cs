// Stand-in for PowerPoint's Shapes collection (NetOffice/PowerPoint): the shapes of a slide or a layout in
// z-order, and the Add methods that create them with PowerPoint's ids, names and default formats.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    public partial class Shapes : COMObject, IEnumerable<Shape>
    {
        internal Shapes(Slide slide)
        {
            Slide = slide;
            Items = new List<Shape>();
            // PowerPoint's first shape on a slide gets id 2.
            NextId = 2;
        }

        internal Slide Slide { get; private set; }

        /// <summary>The shapes in z-order, index 0 at the back.</summary>
        internal List<Shape> Items { get; private set; }

        /// <summary>The id the next new shape of the slide gets.</summary>
        internal int NextId { get; set; }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>The shape at the 1-based z-order index.</summary>
        public Shape this[object index]
        {
            get { return Items[Geometry.CheckIndex(Items, Convert.ToInt32(index))]; }
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private Shape Add(Shape shape)
        {
            Items.Add(shape);
            return shape;
        }

        public Shape AddShape(MsoAutoShapeType type, float left, float top, float width, float height)
        {
            Shape shape = new Shape(this, MsoShapeType.msoAutoShape, type);
            shape.SetBox(left, top, width, height);
            return Add(shape);
        }

        /// <summary>
        /// A straight connector from the begin to the end point (its box and flips).
        /// </summary>
        public Shape AddLine(float beginX, float beginY, float endX, float endY)
        {
            Shape shape = new Shape(this, MsoShapeType.msoLine, MsoAutoShapeType.msoShapeNotPrimitive);
            shape.SetLineEnds(beginX, beginY, endX, endY);
            return Add(shape);
        }

        /// <summary>
        /// A text box; it fits its height to its text as PowerPoint's text boxes do.
        /// </summary>
        public Shape AddTextbox(MsoTextOrientation orientation, float left, float top, float width, float height)
        {
            Shape shape = new Shape(this, MsoShapeType.msoTextBox, MsoAutoShapeType.msoShapeRectangle);
            shape.SetBox(left, top, width, height);
            shape.Text.Orientation = orientation;
            return Add(shape);
        }

        /// <summary>
        /// A picture of the file (kept in memory, as PowerPoint embeds it); without a width or height it takes the
        /// image's size in points. With an empty picture placeholder of this slide alone selected, PowerPoint puts
        /// the picture into it instead, scaled to cover its box and cropped equally on both sides.
        /// </summary>
        public Shape AddPicture(string fileName, MsoTriState linkToFile, MsoTriState saveWithDocument, float left, float top, object width, object height)
        {
            byte[] data = File.ReadAllBytes(fileName);
            Shape placeholder = SelectedEmptyPicturePlaceholder();
            if (placeholder != null)
            {
                using (Image image = Image.FromStream(new MemoryStream(data)))
                {
                    float scale = Math.Max(placeholder.Width / image.Width, placeholder.Height / image.Height);
                    placeholder.CropLeft = placeholder.CropRight = (image.Width * scale - placeholder.Width) / 2;
                    placeholder.CropTop = placeholder.CropBottom = (image.Height * scale - placeholder.Height) / 2;
                }
                placeholder.PictureData = data;
                placeholder.PictureFile = fileName;
                return placeholder;
            }
            float w, h;
            if (IsGiven(width) && IsGiven(height))
            {
                w = Convert.ToSingle(width);
                h = Convert.ToSingle(height);
            }
            else
            {
                using (Image image = Image.FromStream(new MemoryStream(data)))
                {
                    w = image.Width * 72f / image.HorizontalResolution;
                    h = image.Height * 72f / image.VerticalResolution;
                }
            }
            Shape shape = new Shape(this, MsoShapeType.msoPicture, MsoAutoShapeType.msoShapeRectangle);
            shape.SetBox(left, top, w, h);
            shape.PictureData = data;
            shape.PictureFile = fileName;
            shape.LockAspectRatio = MsoTriState.msoTrue;
            return Add(shape);
        }

        private static bool IsGiven(object value)
        {
            return Geometry.Given(value) && Convert.ToSingle(value) >= 0;
        }

        private Shape SelectedEmptyPicturePlaceholder()
        {
            Selection selection = Slide.Presentation.App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count != 1) return null;
            Shape shape = selection.ShapeRange[1];
            bool empty = shape.Owner == this && shape.Type == MsoShapeType.msoPlaceholder && shape.PictureData == null;
            return empty && shape.PlaceholderType == PpPlaceholderType.ppPlaceholderPicture ? shape : null;
        }

        /// <summary>
        /// A placeholder of the type where the layout puts it (a title at the top, the others in the body area).
        /// </summary>
        public Shape AddPlaceholder(PpPlaceholderType type)
        {
            bool title = type == PpPlaceholderType.ppPlaceholderTitle || type == PpPlaceholderType.ppPlaceholderCenterTitle;
            return title ? AddPlaceholder(type, 66f, 28.75f, 828f, 104.4f) : AddPlaceholder(type, 66f, 143.75f, 828f, 342.6f);
        }

        public Shape AddPlaceholder(PpPlaceholderType type, object left, object top, object width, object height)
        {
            Shape shape = new Shape(this, MsoShapeType.msoPlaceholder, MsoAutoShapeType.msoShapeRectangle);
            shape.PlaceholderType = type;
            shape.ResetName();
            shape.SetBox(Convert.ToSingle(left), Convert.ToSingle(top), Convert.ToSingle(width), Convert.ToSingle(height));
            if (type == PpPlaceholderType.ppPlaceholderVerticalBody || type == PpPlaceholderType.ppPlaceholderVerticalTitle)
            {
                shape.Text.Orientation = MsoTextOrientation.msoTextOrientationVerticalFarEast;
            }
            return Add(shape);
        }

        /// <summary>
        /// Starts a freeform at (x1, y1); FreeformBuilder.ConvertToShape adds it to this collection.
        /// </summary>
        public FreeformBuilder BuildFreeform(MsoEditingType editingType, float x1, float y1)
        {
            return new FreeformBuilder(this, editingType, x1, y1);
        }

        /// <summary>
        /// Adds a freeform of the nodes (slide coordinates) at the front.
        /// </summary>
        internal Shape AddFreeform(List<PathNode> nodes)
        {
            Shape shape = new Shape(this, MsoShapeType.msoFreeform, MsoAutoShapeType.msoShapeNotPrimitive);
            shape.Path = nodes;
            return Add(shape);
        }

        public ShapeRange Paste()
        {
            return new ShapeRange(Slide, ClipboardPackage.PasteShapes(this, false));
        }

        public ShapeRange PasteSpecial(object dataType)
        {
            return new ShapeRange(Slide, ClipboardPackage.PasteShapes(this, Convert.ToInt32(dataType) == (int)PpPasteDataType.ppPasteEnhancedMetafile));
        }
    }
}

// Stand-in for PowerPoint's and Office's format objects (NetOffice/PowerPoint and Office): FillFormat,
// LineFormat, ColorFormat, PictureFormat, PlaceholderFormat, Adjustments, GroupShapes, and Office's FillFormat,
// LineFormat and ColorFormat of text. Plain values kept on the shape.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    public partial class ColorFormat
    {
        internal ColorFormat()
        {
        }

        /// <summary>Red + green * 256 + blue * 65536.</summary>
        public int RGB { get; set; }
        public float Brightness { get; set; }
        public float TintAndShade { get; set; }
        public MsoThemeColorIndex ObjectThemeColor { get; set; }
        public PpColorSchemeIndex SchemeColor { get; set; }

        internal ColorFormat Clone()
        {
            return (ColorFormat)MemberwiseClone();
        }
    }

    public partial class FillFormat
    {
        internal FillFormat()
        {
            Visible = MsoTriState.msoFalse;
            ForeColor = new ColorFormat();
            Type = MsoFillType.msoFillSolid;
        }

        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; private set; }

        /// <summary>0 (opaque) to 1.</summary>
        public float Transparency { get; set; }

        public MsoFillType Type { get; internal set; }

        /// <summary>The picture of a picture fill (UserPicture).</summary>
        internal byte[] PictureData { get; private set; }

        /// <summary>
        /// Fills with the picture of the file (kept in memory, as PowerPoint embeds it).
        /// </summary>
        public void UserPicture(string pictureFile)
        {
            PictureData = File.ReadAllBytes(pictureFile);
            Visible = MsoTriState.msoTrue;
        }

        internal FillFormat Clone()
        {
            FillFormat copy = (FillFormat)MemberwiseClone();
            copy.ForeColor = ForeColor.Clone();
            return copy;
        }
    }

    public partial class LineFormat : COMObject
    {
        private Shape _shape;

        internal LineFormat(Shape shape)
        {
            _shape = shape;
            Visible = MsoTriState.msoFalse;
            ForeColor = new ColorFormat();
            Weight = 0.75f;
            DashStyle = (MsoLineDashStyle)1; // msoLineSolid
            CapStyle = MsoLineCapStyle.msoLineCapFlat;
            JoinStyle = MsoLineJoinStyle.msoLineJoinRound;
        }

        /// <summary>The shape.</summary>
        public object Parent
        {
            get { return _shape; }
        }

        public MsoTriState Visible { get; set; }

        public ColorFormat ForeColor { get; private set; }

        public float Weight { get; set; }

        public MsoLineDashStyle DashStyle { internal get; set; }

        /// <summary>The line's cap and join (DrawingML's ln cap and join element).</summary>
        internal MsoLineCapStyle CapStyle { get; set; }
        internal MsoLineJoinStyle JoinStyle { get; set; }

        internal LineFormat Clone(Shape shape)
        {
            LineFormat copy = (LineFormat)MemberwiseClone();
            copy._shape = shape;
            copy.ForeColor = ForeColor.Clone();
            return copy;
        }
    }

    /// <summary>
    /// Cropping of a picture, in points of its size: cropping takes that much off the side (the picture's box
    /// shrinks).
    /// </summary>
    public partial class PictureFormat
    {
        private readonly Shape _shape;

        internal PictureFormat(Shape shape)
        {
            _shape = shape;
        }

        public float CropLeft
        {
            set
            {
                float d = value - _shape.CropLeft;
                _shape.CropLeft = value;
                _shape.SetBox(_shape.Left + d, _shape.Top, _shape.Width - d, _shape.Height);
            }
        }

        public float CropTop
        {
            set
            {
                float d = value - _shape.CropTop;
                _shape.CropTop = value;
                _shape.SetBox(_shape.Left, _shape.Top + d, _shape.Width, _shape.Height - d);
            }
        }

        public float CropRight
        {
            set
            {
                float d = value - _shape.CropRight;
                _shape.CropRight = value;
                _shape.SetBox(_shape.Left, _shape.Top, _shape.Width - d, _shape.Height);
            }
        }

        public float CropBottom
        {
            set
            {
                float d = value - _shape.CropBottom;
                _shape.CropBottom = value;
                _shape.SetBox(_shape.Left, _shape.Top, _shape.Width, _shape.Height - d);
            }
        }
    }

    public partial class PlaceholderFormat
    {
        private readonly Shape _shape;

        internal PlaceholderFormat(Shape shape)
        {
            _shape = shape;
        }

        public PpPlaceholderType Type
        {
            get { return _shape.PlaceholderType; }
        }

        /// <summary>msoPicture once a picture is put in the placeholder; msoAutoShape otherwise.</summary>
        public MsoShapeType ContainedType
        {
            get { return _shape.PictureData != null ? MsoShapeType.msoPicture : MsoShapeType.msoAutoShape; }
        }
    }

    /// <summary>
    /// The adjustment values of an autoshape (1-based), as fractions of its shorter side or width.
    /// </summary>
    public partial class Adjustments
    {
        private readonly Shape _shape;

        internal Adjustments(Shape shape)
        {
            _shape = shape;
        }

        public float this[int index]
        {
            set
            {
                float[] values = _shape.AdjustmentValues;
                if (index > values.Length)
                {
                    Array.Resize(ref values, index);
                    _shape.AdjustmentValues = values;
                }
                values[index - 1] = value;
            }
        }
    }

    /// <summary>
    /// The items of a group, back to front (1-based).
    /// </summary>
    public partial class GroupShapes : COMObject, IEnumerable<Shape>
    {
        private readonly Shape _group;

        internal GroupShapes(Shape group)
        {
            _group = group;
        }

        public int Count
        {
            get { return _group.Children.Count; }
        }

        public Shape this[object index]
        {
            get { return _group.Children[Geometry.CheckIndex(_group.Children, Convert.ToInt32(index))]; }
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return _group.Children.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace NetOffice.OfficeApi
{
    public partial class ColorFormat
    {
        internal ColorFormat()
        {
        }

        /// <summary>Red + green * 256 + blue * 65536.</summary>
        public int RGB { get; set; }
    }

    /// <summary>
    /// The fill of a shape's characters.
    /// </summary>
    public partial class FillFormat
    {
        private readonly PowerPointApi.TextData _text;

        internal FillFormat(PowerPointApi.TextData text)
        {
            _text = text;
        }

        public ColorFormat ForeColor
        {
            get { return _text.FillColor; }
        }

        public float Transparency
        {
            get { return _text.FillTransparency; }
        }

        public MsoFillType Type
        {
            get { return _text.FillType; }
        }
    }

    /// <summary>
    /// The outline of a shape's characters.
    /// </summary>
    public partial class LineFormat
    {
        private readonly PowerPointApi.TextData _text;

        internal LineFormat(PowerPointApi.TextData text)
        {
            _text = text;
        }

        public ColorFormat ForeColor
        {
            get { return _text.LineColor; }
        }

        public float Weight
        {
            set { _text.LineWeight = value; }
        }
    }
}

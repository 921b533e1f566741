// Stand-in for PowerPoint's text objects (NetOffice/PowerPoint and Office): TextFrame, TextFrame2, TextRange,
// Font, and Office's TextRange2, Font2, ParagraphFormat2. A shape's text is one run: one string with one font,
// shared by both object models; a text box fits its size to its text.
using System;
using NetOffice.OfficeApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// The text of a shape and its formatting.
    /// </summary>
    internal class TextData
    {
        internal TextData(int color)
        {
            Text = "";
            Name = "Calibri";
            NameFarEast = "等线";
            NameComplexScript = "Calibri";
            NameOther = "Calibri";
            Size = 18f;
            FillColor = new OfficeApi.ColorFormat { RGB = color };
            FillType = MsoFillType.msoFillSolid;
            LineColor = new OfficeApi.ColorFormat { RGB = 0 };
            LineWeight = 0.75f;
            MarginLeft = 7.2f;
            MarginRight = 7.2f;
            MarginTop = 3.6f;
            MarginBottom = 3.6f;
            Orientation = MsoTextOrientation.msoTextOrientationHorizontal;
            WordWrap = MsoTriState.msoTrue;
        }

        internal string Text;
        // The Latin font: Font.Name and Font.NameAscii.
        internal string Name;
        internal string NameFarEast;
        internal string NameComplexScript;
        internal string NameOther;
        internal float Size;
        internal OfficeApi.ColorFormat FillColor;
        internal float FillTransparency;
        internal MsoFillType FillType;
        internal OfficeApi.ColorFormat LineColor;
        internal float LineWeight;
        internal float MarginLeft;
        internal float MarginRight;
        internal float MarginTop;
        internal float MarginBottom;
        internal MsoTextOrientation Orientation;
        internal MsoAutoSize AutoSize;
        internal MsoTriState WordWrap;

        internal TextData Clone()
        {
            TextData copy = (TextData)MemberwiseClone();
            copy.FillColor = new OfficeApi.ColorFormat { RGB = FillColor.RGB };
            copy.LineColor = new OfficeApi.ColorFormat { RGB = LineColor.RGB };
            return copy;
        }

        /// <summary>
        /// Takes the font formatting (names, size, text fill and outline), as Apply does.
        /// </summary>
        internal void CopyFontFrom(TextData source)
        {
            Name = source.Name;
            NameFarEast = source.NameFarEast;
            NameComplexScript = source.NameComplexScript;
            NameOther = source.NameOther;
            Size = source.Size;
            FillColor.RGB = source.FillColor.RGB;
            FillTransparency = source.FillTransparency;
            FillType = source.FillType;
            LineColor.RGB = source.LineColor.RGB;
            LineWeight = source.LineWeight;
        }

        /// <summary>
        /// With "shape to fit text", sets the shape's height to its lines (and its width to the longest line when
        /// the text does not wrap). A CJK character is as wide as the font size, a space a quarter, others half;
        /// a line is 1.2 times the font size.
        /// </summary>
        internal void Fit(Shape shape)
        {
            if (AutoSize != MsoAutoSize.msoAutoSizeShapeToFitText) return;
            double inner = shape.Width - MarginLeft - MarginRight;
            double longest = 0;
            int lines = 0;
            foreach (string paragraph in Text.Split('\r', '\n', '\v'))
            {
                double width = 0;
                foreach (char c in paragraph) width += c >= 0x2E80 ? Size : c == ' ' ? Size / 4 : Size / 2;
                longest = Math.Max(longest, width);
                lines += WordWrap == MsoTriState.msoTrue && inner > 0 && width > inner ? (int)Math.Ceiling(width / inner) : 1;
            }
            if (WordWrap == MsoTriState.msoFalse) shape.Width = (float)longest + MarginLeft + MarginRight;
            shape.Height = lines * Size * 1.2f + MarginTop + MarginBottom;
        }
    }

    public partial class TextFrame
    {
        private readonly Shape _shape;
        private TextRange _textRange;

        internal TextFrame(Shape shape)
        {
            _shape = shape;
        }

        public MsoTriState HasText
        {
            get { return _shape.Text.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public float MarginLeft
        {
            get { return _shape.Text.MarginLeft; }
        }

        public float MarginTop
        {
            get { return _shape.Text.MarginTop; }
        }

        public float MarginBottom
        {
            get { return _shape.Text.MarginBottom; }
        }

        public MsoTextOrientation Orientation
        {
            get { return _shape.Text.Orientation; }
        }

        public TextRange TextRange
        {
            get { return _textRange ?? (_textRange = new TextRange(_shape)); }
        }
    }

    public partial class TextFrame2
    {
        private readonly Shape _shape;

        internal TextFrame2(Shape shape)
        {
            _shape = shape;
        }

        private TextData Data
        {
            get { return _shape.Text; }
        }

        public MsoAutoSize AutoSize
        {
            set { Data.AutoSize = value; Data.Fit(_shape); }
        }

        public MsoTriState WordWrap
        {
            set { Data.WordWrap = value; Data.Fit(_shape); }
        }

        public MsoTriState HasText
        {
            get { return Data.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public float MarginLeft
        {
            get { return Data.MarginLeft; }
            set { Data.MarginLeft = value; Data.Fit(_shape); }
        }

        public float MarginRight
        {
            get { return Data.MarginRight; }
            set { Data.MarginRight = value; Data.Fit(_shape); }
        }

        public float MarginTop
        {
            get { return Data.MarginTop; }
            set { Data.MarginTop = value; Data.Fit(_shape); }
        }

        public float MarginBottom
        {
            set { Data.MarginBottom = value; Data.Fit(_shape); }
        }

        public MsoTextOrientation Orientation
        {
            set { Data.Orientation = value; }
        }

        public OfficeApi.TextRange2 TextRange
        {
            get { return new OfficeApi.TextRange2(_shape, 0, -1, false); }
        }
    }

    /// <summary>
    /// All the text of a shape.
    /// </summary>
    public partial class TextRange
    {
        internal TextRange(Shape shape)
        {
            Shape = shape;
        }

        /// <summary>The shape whose text this is.</summary>
        internal Shape Shape { get; private set; }

        public string Text
        {
            get { return Shape.Text.Text; }
            set { Shape.Text.Text = value; Shape.Text.Fit(Shape); }
        }

        public Font Font
        {
            get { return new Font(Shape); }
        }
    }

    public partial class Font
    {
        private readonly Shape _shape;

        internal Font(Shape shape)
        {
            _shape = shape;
        }

        public string Name
        {
            get { return _shape.Text.Name; }
            set { _shape.Text.Name = value; }
        }

        public string NameAscii
        {
            set { _shape.Text.Name = value; }
        }

        public string NameFarEast
        {
            set { _shape.Text.NameFarEast = value; }
        }

        public string NameComplexScript
        {
            set { _shape.Text.NameComplexScript = value; }
        }

        public string NameOther
        {
            set { _shape.Text.NameOther = value; }
        }

        public float Size
        {
            get { return _shape.Text.Size; }
            set { _shape.Text.Size = value; _shape.Text.Fit(_shape); }
        }
    }
}

namespace NetOffice.OfficeApi
{
    /// <summary>
    /// A part of a shape's text: all of it, its characters (Characters) or one character.
    /// </summary>
    public partial class TextRange2
    {
        private readonly PowerPointApi.Shape _shape;
        private readonly int _start;
        private readonly int _length;
        private readonly bool _characters;

        // length -1: to the end of the text; characters: the range counts and indexes its characters.
        internal TextRange2(PowerPointApi.Shape shape, int start, int length, bool characters)
        {
            _shape = shape;
            _start = start;
            _length = length;
            _characters = characters;
        }

        private int Length
        {
            get { return _length < 0 ? _shape.Text.Text.Length - _start : _length; }
        }

        public string Text
        {
            get { return _shape.Text.Text.Substring(_start, Length); }
            set
            {
                string text = _shape.Text.Text;
                _shape.Text.Text = text.Substring(0, _start) + value + text.Substring(_start + Length);
                _shape.Text.Fit(_shape);
            }
        }

        public TextRange2 Characters
        {
            get { return new TextRange2(_shape, _start, _length, true); }
        }

        /// <summary>The number of characters of a Characters range; 1 otherwise.</summary>
        public int Count
        {
            get { return _characters ? Length : 1; }
        }

        /// <summary>The character at the 1-based index of a Characters range; the range itself otherwise.</summary>
        public TextRange2 this[object index]
        {
            get { return _characters ? new TextRange2(_shape, _start + Convert.ToInt32(index) - 1, 1, false) : this; }
        }

        public Font2 Font
        {
            // Gives the font of the whole text, whatever part of it the range covers, so setting
            // it on one character formats every character. In PowerPoint, a subrange's font
            // applies only to that range's characters.
            get { return new Font2(_shape); }
        }

        public ParagraphFormat2 ParagraphFormat
        {
            get { return new ParagraphFormat2(); }
        }
    }

    public partial class Font2
    {
        private readonly PowerPointApi.Shape _shape;

        internal Font2(PowerPointApi.Shape shape)
        {
            _shape = shape;
        }

        public string Name
        {
            get { return _shape.Text.Name; }
            set { _shape.Text.Name = value; }
        }

        public string NameAscii
        {
            get { return _shape.Text.Name; }
            set { _shape.Text.Name = value; }
        }

        public string NameFarEast
        {
            get { return _shape.Text.NameFarEast; }
            set { _shape.Text.NameFarEast = value; }
        }

        public string NameComplexScript
        {
            get { return _shape.Text.NameComplexScript; }
            set { _shape.Text.NameComplexScript = value; }
        }

        public string NameOther
        {
            get { return _shape.Text.NameOther; }
            set { _shape.Text.NameOther = value; }
        }

        public float Size
        {
            get { return _shape.Text.Size; }
            set { _shape.Text.Size = value; _shape.Text.Fit(_shape); }
        }

        /// <summary>The fill of the characters.</summary>
        public FillFormat Fill
        {
            get { return new FillFormat(_shape.Text); }
        }

        /// <summary>The outline of the characters.</summary>
        public LineFormat Line
        {
            get { return new LineFormat(_shape.Text); }
        }
    }

    public partial class ParagraphFormat2
    {
        internal ParagraphFormat2()
        {
        }

        public float FirstLineIndent
        {
            // Always 0 in this stub. PowerPoint returns the paragraph's actual first-line indent,
            // which can be nonzero, for example negative for a hanging indent.
            get { return 0f; }
        }
    }
}

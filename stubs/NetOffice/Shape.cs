// Stand-in for PowerPoint's Shape (NetOffice/PowerPoint): an in-memory shape on a slide (or a layout) with its
// type, geometry (box, rotation, flips, nodes), formats, text, group items and z-order, behaving as PowerPoint
// does where the add-in depends on it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// A shape. Geometry in points: autoshapes, lines, text boxes, pictures and placeholders keep a box (a line
    /// runs along its box's diagonal as its flips say); a freeform keeps its nodes in slide coordinates and its box
    /// is theirs (a pasted one's is its xfrm's); a group's box is its items'. Nodes are in the shape's unrotated,
    /// unflipped frame, as PowerPoint reports them.
    /// </summary>
    public partial class Shape : COMObject
    {
        // Duplicate puts the copy this far right and down of the original.
        private const float DuplicateOffset = 10f;

        // What PickUp / PickupAnimation took, for Apply / ApplyAnimation.
        private static FillFormat _pickedFill;
        private static LineFormat _pickedLine;
        private static TextData _pickedText;
        private static List<Effect> _pickedEffects;

        private MsoShapeType _type;
        private MsoAutoShapeType _autoShapeType;
        private float _left;
        private float _top;
        private float _width;
        private float _height;
        private float _rotation;
        private bool _flipH;
        private bool _flipV;
        private int _id;
        private string _name;
        private FillFormat _fill;
        private LineFormat _line;
        private TextFrame _textFrame;
        private TextFrame2 _textFrame2;
        private PictureFormat _pictureFormat;
        private PlaceholderFormat _placeholderFormat;

        internal Shape(Shapes owner, MsoShapeType type, MsoAutoShapeType autoShapeType)
        {
            Owner = owner;
            _type = type;
            _autoShapeType = autoShapeType;
            Visible = MsoTriState.msoTrue;
            LockAspectRatio = MsoTriState.msoFalse;
            AdjustmentValues = Geometry.DefaultAdjustments(autoShapeType);
            _fill = new FillFormat();
            _line = new LineFormat(this);
            Text = new TextData(type == MsoShapeType.msoAutoShape || type == MsoShapeType.msoFreeform ? 0xFFFFFF : 0);
            Text.AutoSize = type == MsoShapeType.msoTextBox ? MsoAutoSize.msoAutoSizeShapeToFitText : (MsoAutoSize)0;
            switch (type)
            {
                case MsoShapeType.msoAutoShape:
                case MsoShapeType.msoFreeform:
                    // Theme accent 1 fill, its darker shade as a 1 pt line.
                    _fill.Visible = MsoTriState.msoTrue;
                    _fill.ForeColor.RGB = 0xC47244;
                    _line.Visible = MsoTriState.msoTrue;
                    _line.ForeColor.RGB = 0x8F522F;
                    _line.Weight = 1f;
                    break;
                case MsoShapeType.msoLine:
                    _line.Visible = MsoTriState.msoTrue;
                    _line.ForeColor.RGB = 0xC47244;
                    _line.Weight = 0.5f;
                    break;
            }
            AssignId();
        }

        #region Internal state

        /// <summary>The shapes of the shape's slide (for a group item, of the group's slide).</summary>
        internal Shapes Owner { get; set; }

        /// <summary>The slide the shape is on (for a group item the group's slide).</summary>
        internal Slide Slide { get { return Owner.Slide; } }

        /// <summary>The group the shape is an item of, or null.</summary>
        internal Shape ParentGroup { get; set; }

        internal bool IsDeleted { get; set; }

        /// <summary>The nodes of a freeform, in slide coordinates.</summary>
        internal List<PathNode> Path { get; set; }

        /// <summary>
        /// The box a freeform pasted from a package keeps (its xfrm's, past which its curves may bulge) until its
        /// nodes are edited; null for the nodes' box.
        /// </summary>
        internal RectangleF? Frame { get; set; }

        /// <summary>The items of a group, back to front.</summary>
        internal List<Shape> Children { get; set; }

        internal float[] AdjustmentValues { get; set; }

        internal TextData Text { get; private set; }

        /// <summary>The picture's bytes (AddPicture) and the file it came from.</summary>
        internal byte[] PictureData { get; set; }
        internal string PictureFile { get; set; }

        internal PpPlaceholderType PlaceholderType { get; set; }

        /// <summary>How much of a picture is cropped off each side, in points.</summary>
        internal float CropLeft { get; set; }
        internal float CropTop { get; set; }
        internal float CropRight { get; set; }
        internal float CropBottom { get; set; }

        /// <summary>The list the shape sits in: its group's items or its slide's shapes.</summary>
        internal List<Shape> Container
        {
            get { return ParentGroup != null ? ParentGroup.Children : Owner.Items; }
        }

        private void AssignId()
        {
            _id = Owner.NextId++;
            ResetName();
        }

        // PowerPoint names a new shape by its type and its id less one ("Rectangle 2" has id 3).
        internal void ResetName()
        {
            _name = TypeWord() + " " + (_id - 1);
        }

        // The word PowerPoint starts a new shape's name with.
        private string TypeWord()
        {
            switch (_type)
            {
                case MsoShapeType.msoAutoShape:
                    return Regex.Replace(_autoShapeType.ToString().Substring("msoShape".Length), "(?<=[a-z0-9])(?=[A-Z])", " ");
                case MsoShapeType.msoFreeform: return "Freeform";
                case MsoShapeType.msoLine: return "Straight Connector";
                case MsoShapeType.msoTextBox: return "TextBox";
                case MsoShapeType.msoGroup: return "Group";
                case MsoShapeType.msoPicture: return "Picture";
                case MsoShapeType.msoPlaceholder:
                    switch (PlaceholderType)
                    {
                        case PpPlaceholderType.ppPlaceholderTitle:
                        case PpPlaceholderType.ppPlaceholderCenterTitle: return "Title";
                        case PpPlaceholderType.ppPlaceholderSubtitle: return "Subtitle";
                        case PpPlaceholderType.ppPlaceholderVerticalTitle: return "Vertical Title";
                        case PpPlaceholderType.ppPlaceholderVerticalBody: return "Vertical Text Placeholder";
                        case PpPlaceholderType.ppPlaceholderPicture: return "Picture Placeholder";
                        case PpPlaceholderType.ppPlaceholderSlideNumber: return "Slide Number Placeholder";
                        default: return "Text Placeholder";
                    }
                default: return "Shape";
            }
        }

        internal void SetBox(float left, float top, float width, float height)
        {
            _left = left;
            _top = top;
            _width = width;
            _height = height;
        }

        // A line from (x1, y1) to (x2, y2): its box and the flips that say which diagonal and which way.
        internal void SetLineEnds(float x1, float y1, float x2, float y2)
        {
            SetBox(Math.Min(x1, x2), Math.Min(y1, y2), Math.Abs(x2 - x1), Math.Abs(y2 - y1));
            _flipH = x2 < x1;
            _flipV = y2 < y1;
        }

        // Shapes whose geometry is their box (not freeforms and groups).
        private bool HasBox
        {
            get { return _type != MsoShapeType.msoFreeform && _type != MsoShapeType.msoGroup; }
        }

        private RectangleF Box
        {
            get
            {
                if (_type == MsoShapeType.msoFreeform) return Frame ?? Geometry.Bounds(Path);
                if (_type == MsoShapeType.msoGroup)
                {
                    float l = Children.Min(c => c.Left), t = Children.Min(c => c.Top);
                    float r = Children.Max(c => c.Left + c.Width), b = Children.Max(c => c.Top + c.Height);
                    return new RectangleF(l, t, r - l, b - t);
                }
                return new RectangleF(_left, _top, _width, _height);
            }
        }

        private void MoveBy(double dx, double dy)
        {
            if (_type == MsoShapeType.msoFreeform)
            {
                foreach (PathNode n in Path) { n.X += dx; n.Y += dy; }
                if (Frame.HasValue) Frame = new RectangleF(Frame.Value.X + (float)dx, Frame.Value.Y + (float)dy, Frame.Value.Width, Frame.Value.Height);
            }
            else if (_type == MsoShapeType.msoGroup)
            {
                foreach (Shape c in Children) c.MoveBy(dx, dy);
            }
            else
            {
                _left += (float)dx;
                _top += (float)dy;
            }
        }

        // Scales the shape's geometry about (ox, oy).
        private void ScaleAbout(double ox, double oy, double sx, double sy)
        {
            if (_type == MsoShapeType.msoFreeform)
            {
                foreach (PathNode n in Path) { n.X = ox + (n.X - ox) * sx; n.Y = oy + (n.Y - oy) * sy; }
                if (Frame.HasValue) Frame = new RectangleF((float)(ox + (Frame.Value.X - ox) * sx), (float)(oy + (Frame.Value.Y - oy) * sy),
                    (float)(Frame.Value.Width * sx), (float)(Frame.Value.Height * sy));
            }
            else if (_type == MsoShapeType.msoGroup)
            {
                foreach (Shape c in Children) c.ScaleAbout(ox, oy, sx, sy);
            }
            else
            {
                _left = (float)(ox + (_left - ox) * sx);
                _top = (float)(oy + (_top - oy) * sy);
                _width = (float)(_width * sx);
                _height = (float)(_height * sy);
            }
        }

        // Sets the width and/or height; a freeform or group scales about its top left (nothing to scale at 0).
        private void Resize(float? width, float? height)
        {
            RectangleF box = Box;
            if (HasBox)
            {
                if (width.HasValue) _width = width.Value;
                if (height.HasValue) _height = height.Value;
                return;
            }
            double sx = width.HasValue && box.Width > 0 ? width.Value / box.Width : 1;
            double sy = height.HasValue && box.Height > 0 ? height.Value / box.Height : 1;
            ScaleAbout(box.X, box.Y, sx, sy);
        }

        /// <summary>
        /// The nodes as ShapeNodes reports them: a freeform's own, a line's two ends, an autoshape's (text box's,
        /// picture's, placeholder's) outline.
        /// </summary>
        internal List<PathNode> GetPathNodes()
        {
            switch (_type)
            {
                case MsoShapeType.msoFreeform:
                    return Path;
                case MsoShapeType.msoLine:
                    return new List<PathNode>
                    {
                        new PathNode(_left, _top, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, true),
                        new PathNode(_left + _width, _top + _height, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, false, false),
                    };
                case MsoShapeType.msoGroup:
                    throw new COMException("This member can only be accessed for a single shape.");
                default:
                    MsoAutoShapeType outline = _type == MsoShapeType.msoAutoShape ? _autoShapeType : MsoAutoShapeType.msoShapeRectangle;
                    return Geometry.AutoShapeOutline(outline, _left, _top, _width, _height, AdjustmentValues);
            }
        }

        /// <summary>
        /// The nodes to edit: an autoshape becomes a freeform on its outline first, as PowerPoint does on a node
        /// edit.
        /// </summary>
        internal List<PathNode> GetEditablePath()
        {
            if (_type == MsoShapeType.msoAutoShape)
            {
                Path = GetPathNodes();
                _type = MsoShapeType.msoFreeform;
                _autoShapeType = MsoAutoShapeType.msoShapeNotPrimitive;
                AdjustmentValues = new float[0];
            }
            if (_type != MsoShapeType.msoFreeform) throw new COMException("This member can only be accessed for a freeform or an autoshape.");
            Frame = null;
            return Path;
        }

        /// <summary>
        /// Moves the 1-based node of a line (in its unflipped frame) and sets the line's box and flips anew.
        /// </summary>
        internal void SetLineNode(int index, float x, float y)
        {
            RectangleF box = Box;
            List<PointF> ends = new List<PointF>
            {
                Geometry.ToSlide(new PointF(_left, _top), box, _flipH, _flipV, 0),
                Geometry.ToSlide(new PointF(_left + _width, _top + _height), box, _flipH, _flipV, 0),
            };
            Geometry.CheckIndex(GetPathNodes(), index);
            ends[index - 1] = Geometry.ToSlide(new PointF(x, y), box, _flipH, _flipV, 0);
            SetLineEnds(ends[0].X, ends[0].Y, ends[1].X, ends[1].Y);
        }

        /// <summary>
        /// The outline as it is drawn on the slide (flips and rotation applied), curves flattened: one polyline per
        /// figure, a closed one ending on its start point; a group gives its items' outlines.
        /// </summary>
        internal List<List<PointF>> GetOutlinePolygons()
        {
            RectangleF box = Box;
            List<List<PointF>> result = new List<List<PointF>>();
            if (_type == MsoShapeType.msoGroup)
            {
                float cx = box.X + box.Width / 2, cy = box.Y + box.Height / 2;
                foreach (Shape c in Children)
                {
                    foreach (List<PointF> polygon in c.GetOutlinePolygons())
                    {
                        result.Add(polygon.Select(p => Geometry.Rotate(p, cx, cy, _rotation)).ToList());
                    }
                }
                return result;
            }
            foreach (List<PointF> figure in Geometry.Flatten(GetPathNodes()))
            {
                result.Add(figure.Select(p => Geometry.ToSlide(p, box, _flipH, _flipV, _rotation)).ToList());
            }
            return result;
        }

        // The effects of the shape (and of its items) in the main sequence of its slide.
        private List<Effect> GetEffects()
        {
            List<Effect> effects = new List<Effect>();
            Sequence seq = Slide.TimeLine.MainSequence;
            for (int i = 1; i <= seq.Count; i++)
            {
                if (seq[i].Shape == this) effects.Add(seq[i]);
            }
            return effects;
        }

        private void DeleteEffects()
        {
            GetEffects().ForEach(e => e.Delete());
            if (Children != null) Children.ForEach(c => c.DeleteEffects());
        }

        // Appends copies of the effects (timing, direction, exit, behaviors) for the shape.
        private void AddEffectsFrom(List<Effect> effects)
        {
            Sequence seq = Slide.TimeLine.MainSequence;
            foreach (Effect source in effects) source.CopyTo(seq, this);
        }

        /// <summary>
        /// A copy of the shape (items, formats, text, picture) with new ids and names, not yet in a collection.
        /// </summary>
        internal Shape CloneTo(Shapes owner)
        {
            Shape copy = (Shape)MemberwiseClone();
            copy.Owner = owner;
            copy.ParentGroup = null;
            copy.IsDeleted = false;
            copy.AssignId();
            copy.Path = Path == null ? null : Path.Select(n => n.Clone()).ToList();
            copy.AdjustmentValues = (float[])AdjustmentValues.Clone();
            copy.Text = Text.Clone();
            copy._fill = _fill.Clone();
            copy._line = _line.Clone(copy);
            copy._textFrame = null;
            copy._textFrame2 = null;
            copy._pictureFormat = null;
            copy._placeholderFormat = null;
            if (Children != null)
            {
                copy.Children = Children.Select(c => c.CloneTo(owner)).ToList();
                copy.Children.ForEach(c => c.ParentGroup = copy);
            }
            return copy;
        }

        // Selects the shapes if any of the given ones is in the window's shape selection.
        private static void SelectIfSelected(Slide slide, IEnumerable<Shape> wereSelected, IEnumerable<Shape> select)
        {
            Selection selection = slide.Presentation.App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes) return;
            List<Shape> selected = selection.ShapeRange.Items;
            if (wereSelected.Any(s => selected.Contains(s))) selection.SelectShapes(slide, select, true);
        }

        /// <summary>
        /// Groups the shapes (of one collection) into a new group at the z-order of the frontmost; their effects
        /// go, as in PowerPoint.
        /// </summary>
        internal static Shape GroupShapes(List<Shape> shapes)
        {
            if (shapes.Count < 2) throw new COMException("This member can only be accessed for a group of two or more shapes.");
            Shape first = shapes[0];
            List<Shape> container = first.Container;
            List<Shape> ordered = shapes.OrderBy(s => container.IndexOf(s)).ToList();
            int index = container.IndexOf(ordered[ordered.Count - 1]) - (ordered.Count - 1);
            Shape group = new Shape(first.Owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeNotPrimitive);
            group.ParentGroup = first.ParentGroup;
            group.Children = ordered;
            foreach (Shape s in ordered)
            {
                s.DeleteEffects();
                container.Remove(s);
                s.ParentGroup = group;
            }
            container.Insert(index, group);
            SelectIfSelected(first.Slide, ordered, new[] { group });
            return group;
        }

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                if (IsDeleted) throw new COMException("Object does not exist.");
                return _id;
            }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public MsoShapeType Type
        {
            get { return _type; }
        }

        public MsoAutoShapeType AutoShapeType
        {
            get { return _autoShapeType; }
        }

        /// <summary>The slide the shape is on.</summary>
        public object Parent
        {
            get { return Slide; }
        }

        public float Left
        {
            get { return Box.X; }
            set { MoveBy(value - Box.X, 0); }
        }

        public float Top
        {
            get { return Box.Y; }
            set { MoveBy(0, value - Box.Y); }
        }

        /// <summary>Setting it scales the shape (and its height with a locked aspect ratio).</summary>
        public float Width
        {
            get { return Box.Width; }
            set
            {
                RectangleF box = Box;
                bool keepRatio = LockAspectRatio == MsoTriState.msoTrue && box.Width > 0;
                Resize(value, keepRatio ? box.Height * value / box.Width : (float?)null);
            }
        }

        /// <summary>Setting it scales the shape (and its width with a locked aspect ratio).</summary>
        public float Height
        {
            get { return Box.Height; }
            set
            {
                RectangleF box = Box;
                bool keepRatio = LockAspectRatio == MsoTriState.msoTrue && box.Height > 0;
                Resize(keepRatio ? box.Width * value / box.Height : (float?)null, value);
            }
        }

        /// <summary>Degrees clockwise, kept in [0, 360) as PowerPoint does.</summary>
        public float Rotation
        {
            get { return _rotation; }
            set
            {
                float r = value % 360;
                _rotation = r < 0 ? r + 360 : r;
            }
        }

        public MsoTriState HorizontalFlip
        {
            get { return _flipH ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public MsoTriState VerticalFlip
        {
            get { return _flipV ? MsoTriState.msoTrue : MsoTriState.msoFalse; }
        }

        public MsoTriState Visible { get; set; }

        public MsoTriState LockAspectRatio { private get; set; }

        public MsoTriState HasTextFrame
        {
            get
            {
                bool has = _type == MsoShapeType.msoAutoShape || _type == MsoShapeType.msoFreeform
                    || _type == MsoShapeType.msoTextBox || _type == MsoShapeType.msoPlaceholder;
                return has ? MsoTriState.msoTrue : MsoTriState.msoFalse;
            }
        }

        /// <summary>1-based position among all shapes of the slide, a group counted before its items.</summary>
        public int ZOrderPosition
        {
            get
            {
                int position = 0;
                return FindPosition(Owner.Items, ref position) ? position : 0;
            }
        }

        private bool FindPosition(List<Shape> shapes, ref int position)
        {
            foreach (Shape s in shapes)
            {
                position++;
                if (s == this) return true;
                if (s.Children != null && FindPosition(s.Children, ref position)) return true;
            }
            return false;
        }

        public ShapeNodes Nodes
        {
            get { return new ShapeNodes(this); }
        }

        public FillFormat Fill
        {
            get { return _fill; }
        }

        public LineFormat Line
        {
            get { return _line; }
        }

        public TextFrame TextFrame
        {
            get { return _textFrame ?? (_textFrame = new TextFrame(this)); }
        }

        public TextFrame2 TextFrame2
        {
            get { return _textFrame2 ?? (_textFrame2 = new TextFrame2(this)); }
        }

        public PictureFormat PictureFormat
        {
            get { return _pictureFormat ?? (_pictureFormat = new PictureFormat(this)); }
        }

        public PlaceholderFormat PlaceholderFormat
        {
            get { return _placeholderFormat ?? (_placeholderFormat = new PlaceholderFormat(this)); }
        }

        public Adjustments Adjustments
        {
            get { return new Adjustments(this); }
        }

        public GroupShapes GroupItems
        {
            get
            {
                if (_type != MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a group.");
                return new GroupShapes(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes the shape (and its effects) from its slide or group; a group left with one item is ungrouped.
        /// A slide's placeholder that holds text or a picture comes back empty on top, as in PowerPoint.
        /// </summary>
        public void Delete()
        {
            if (IsDeleted) throw new COMException("Object does not exist.");
            DeleteEffects();
            Shape group = ParentGroup;
            Container.Remove(this);
            MarkDeleted();
            if (_type == MsoShapeType.msoPlaceholder && group == null && Slide.SlideIndex > 0 && (TextFrame.HasText == MsoTriState.msoTrue || PictureData != null))
                Owner.AddPlaceholder(PlaceholderType, Left, Top, Width, Height);
            if (group != null && group.Children.Count == 1)
            {
                Shape last = group.Children[0];
                List<Shape> container = group.Container;
                container[container.IndexOf(group)] = last;
                last.ParentGroup = group.ParentGroup;
                group.IsDeleted = true;
            }
        }

        private void MarkDeleted()
        {
            IsDeleted = true;
            if (Children != null) Children.ForEach(c => c.MarkDeleted());
        }

        /// <summary>
        /// Copies the shape (with its effects) to the front of its slide or group, 10 pt right and down.
        /// </summary>
        public ShapeRange Duplicate()
        {
            Shape copy = CloneTo(Owner);
            copy.ParentGroup = ParentGroup;
            copy.MoveBy(DuplicateOffset, DuplicateOffset);
            Container.Add(copy);
            copy.AddEffectsFromTree(this);
            return new ShapeRange(Slide, new[] { copy });
        }

        private void AddEffectsFromTree(Shape source)
        {
            AddEffectsFrom(source.GetEffects());
            if (Children == null) return;
            for (int i = 0; i < Children.Count; i++) Children[i].AddEffectsFromTree(source.Children[i]);
        }

        /// <summary>
        /// Flips the shape; a group mirrors its items about its center and flips each.
        /// </summary>
        public void Flip(MsoFlipCmd flipCmd)
        {
            bool horizontal = flipCmd == MsoFlipCmd.msoFlipHorizontal;
            if (_type == MsoShapeType.msoGroup)
            {
                RectangleF box = Box;
                float axis = horizontal ? box.X + box.Width / 2 : box.Y + box.Height / 2;
                foreach (Shape c in Children) c.MirrorAbout(axis, horizontal);
            }
            if (horizontal) _flipH = !_flipH; else _flipV = !_flipV;
        }

        private void MirrorAbout(float axis, bool horizontal)
        {
            RectangleF box = Box;
            if (horizontal) MoveBy(2 * axis - (box.X + box.Width) - box.X, 0);
            else MoveBy(0, 2 * axis - (box.Y + box.Height) - box.Y);
            Rotation = 360 - _rotation;
            Flip(horizontal ? MsoFlipCmd.msoFlipHorizontal : MsoFlipCmd.msoFlipVertical);
        }

        /// <summary>
        /// Moves the shape in the z-order of its slide (or group).
        /// </summary>
        public void ZOrder(MsoZOrderCmd zOrderCmd)
        {
            List<Shape> container = Container;
            int index = container.IndexOf(this);
            container.RemoveAt(index);
            switch (zOrderCmd)
            {
                case MsoZOrderCmd.msoBringToFront: index = container.Count; break;
                case MsoZOrderCmd.msoSendToBack: index = 0; break;
                case MsoZOrderCmd.msoSendBackward: index = Math.Max(0, index - 1); break;
            }
            container.Insert(index, this);
        }

        /// <summary>
        /// Ungroups a group: its items take its place in the z-order (turned with the group's rotation); its
        /// effects go.
        /// </summary>
        public ShapeRange Ungroup()
        {
            if (_type != MsoShapeType.msoGroup) throw new COMException("This member can only be accessed for a group.");
            RectangleF box = Box;
            PointF center = new PointF(box.X + box.Width / 2, box.Y + box.Height / 2);
            List<Shape> items = Children;
            DeleteEffects();
            List<Shape> container = Container;
            int index = container.IndexOf(this);
            container.RemoveAt(index);
            container.InsertRange(index, items);
            foreach (Shape s in items)
            {
                s.ParentGroup = ParentGroup;
                if (_rotation != 0)
                {
                    RectangleF b = s.Box;
                    PointF c = Geometry.Rotate(new PointF(b.X + b.Width / 2, b.Y + b.Height / 2), center.X, center.Y, _rotation);
                    s.MoveBy(c.X - (b.X + b.Width / 2), c.Y - (b.Y + b.Height / 2));
                    s.Rotation = s._rotation + _rotation;
                }
            }
            IsDeleted = true;
            SelectIfSelected(Slide, new[] { this }, items);
            return new ShapeRange(Slide, items);
        }

        public void Select()
        {
            Select(MsoTriState.msoTrue);
        }

        /// <summary>
        /// Selects the shape; replace msoFalse adds it to the selection.
        /// </summary>
        public void Select(object replace)
        {
            bool add = (replace is MsoTriState && (MsoTriState)replace == MsoTriState.msoFalse) || (replace is bool && !(bool)replace) || (replace is int && (int)replace == 0);
            Slide.Presentation.App.ActiveWindow.Selection.SelectShapes(Slide, new[] { this }, !add);
        }

        /// <summary>
        /// Takes the shape's formatting (fill, line, font) for Apply.
        /// </summary>
        public void PickUp()
        {
            _pickedFill = _fill.Clone();
            _pickedLine = _line.Clone(null);
            _pickedText = Text.Clone();
        }

        public void Apply()
        {
            if (_pickedFill == null) throw new COMException("Nothing has been picked up.");
            _fill = _pickedFill.Clone();
            _line = _pickedLine.Clone(this);
            Text.CopyFontFrom(_pickedText);
        }

        /// <summary>
        /// Takes the shape's effects for ApplyAnimation.
        /// </summary>
        public void PickupAnimation()
        {
            _pickedEffects = GetEffects();
        }

        /// <summary>
        /// Replaces the shape's effects with copies of the picked-up ones, at the end of the sequence.
        /// </summary>
        public void ApplyAnimation()
        {
            if (_pickedEffects == null) throw new COMException("Nothing has been picked up.");
            GetEffects().ForEach(e => e.Delete());
            AddEffectsFrom(_pickedEffects);
        }

        public void Copy()
        {
            ClipboardPackage.CopyShapes(new[] { this });
        }

        public void Export(string pathName, PpShapeFormat filter)
        {
            Renderer.ExportShapes(new List<Shape> { this }, pathName);
        }

        #endregion
    }
}

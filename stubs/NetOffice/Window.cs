// Stand-in for PowerPoint's document window in NetOffice (NetOffice/PowerPoint): DocumentWindow, its View (the slide
// shown) and its Selection (shapes, text, slides or nothing). Plain in-memory objects, no COM.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// The window of one presentation.
    /// </summary>
    public partial class DocumentWindow
    {
        internal DocumentWindow(Presentation presentation)
        {
            Presentation = presentation;
            View = new View(this);
            Selection = new Selection(this);
        }

        internal Presentation Presentation { get; private set; }

        public Selection Selection { get; private set; }

        public View View { get; private set; }
    }

    /// <summary>
    /// The normal view of a window: the slide being edited.
    /// </summary>
    public partial class View
    {
        internal View(DocumentWindow window)
        {
            Window = window;
        }

        internal DocumentWindow Window { get; private set; }

        /// <summary>
        /// The slide shown (null while the presentation has no slide).
        /// </summary>
        internal Slide CurrentSlide { get; set; }

        public object Slide { get { return CurrentSlide; } }

        /// <summary>
        /// Shows the slide at the 1-based index; going to another slide clears the selection.
        /// </summary>
        public void GotoSlide(int index)
        {
            Slide slide = Window.Presentation.Slides[index];
            if (slide != CurrentSlide)
            {
                CurrentSlide = slide;
                Window.Selection.Clear();
            }
        }
    }

    /// <summary>
    /// What the user has selected in a window, as PowerPoint reports it: shapes on the slide shown (in the order
    /// they were selected; shapes inside a group are the child range and their group is the shape range), text of
    /// one shape, slides, or nothing. Asking for a range that is not selected fails as in PowerPoint. Each change
    /// of the active window's selection raises Application.WindowSelectionChangeEvent.
    /// </summary>
    public partial class Selection : COMObject
    {
        private PpSelectionType mode;
        private Slide slide;
        private List<Shape> shapes = new List<Shape>();
        private TextRange text;
        private List<Slide> slides = new List<Slide>();

        internal Selection(DocumentWindow window)
        {
            Window = window;
        }

        internal DocumentWindow Window { get; private set; }

        public PpSelectionType Type
        {
            get { return mode == PpSelectionType.ppSelectionSlides || Selected().Count > 0 ? mode : PpSelectionType.ppSelectionNone; }
        }

        /// <summary>
        /// The selected shapes; for shapes inside a group, their group; for text, its shape.
        /// </summary>
        public ShapeRange ShapeRange
        {
            get
            {
                List<Shape> selected = Selected();
                if (selected.Count == 0)
                    throw Nothing("ShapeRange");
                List<Shape> result = new List<Shape>();
                foreach (Shape shape in selected)
                {
                    Shape top = shape;
                    while (top.ParentGroup != null)
                        top = top.ParentGroup;
                    if (!result.Contains(top))
                        result.Add(top);
                }
                return new ShapeRange(slide, result);
            }
        }

        public bool HasChildShapeRange
        {
            get { return Selected().Any(s => s.ParentGroup != null); }
        }

        /// <summary>
        /// The selected shapes inside a group.
        /// </summary>
        public ShapeRange ChildShapeRange
        {
            get
            {
                if (!HasChildShapeRange)
                    throw Nothing("ChildShapeRange");
                return new ShapeRange(slide, Selected().Where(s => s.ParentGroup != null));
            }
        }

        /// <summary>
        /// The selected slides; otherwise the slide shown.
        /// </summary>
        public SlideRange SlideRange
        {
            get
            {
                if (Type == PpSelectionType.ppSelectionSlides)
                    return new SlideRange(slides);
                if (Window.View.CurrentSlide == null)
                    throw Nothing("SlideRange");
                return new SlideRange(new[] { Window.View.CurrentSlide });
            }
        }

        public TextRange TextRange
        {
            get
            {
                if (Type != PpSelectionType.ppSelectionText)
                    throw Nothing("TextRange");
                return text;
            }
        }

        public void Unselect()
        {
            Clear();
        }

        public void Copy()
        {
            if (Type == PpSelectionType.ppSelectionSlides)
                ClipboardPackage.CopySlides(slides);
            else
                ClipboardPackage.CopyShapes(Selected());
        }

        /// <summary>
        /// Selects the shapes of the slide shown; with replace false they are added to the shapes already selected.
        /// </summary>
        internal void SelectShapes(Slide slide, IEnumerable<Shape> shapes, bool replace)
        {
            CheckShown(slide);
            List<Shape> list = !replace && Type == PpSelectionType.ppSelectionShapes ? Selected() : new List<Shape>();
            foreach (Shape shape in shapes)
            {
                if (!list.Contains(shape))
                    list.Add(shape);
            }
            Set(list.Count > 0 ? PpSelectionType.ppSelectionShapes : PpSelectionType.ppSelectionNone, slide, list, null, new List<Slide>());
        }

        internal void SelectText(TextRange range)
        {
            CheckShown(range.Shape.Slide);
            Set(PpSelectionType.ppSelectionText, range.Shape.Slide, new List<Shape>(), range, new List<Slide>());
        }

        internal void SelectSlides(IEnumerable<Slide> slides)
        {
            List<Slide> list = slides.ToList();
            Set(list.Count > 0 ? PpSelectionType.ppSelectionSlides : PpSelectionType.ppSelectionNone, null, new List<Shape>(), null, list);
        }

        /// <summary>
        /// Selects nothing (a change only when something was selected).
        /// </summary>
        internal void Clear()
        {
            bool change = Type != PpSelectionType.ppSelectionNone;
            mode = PpSelectionType.ppSelectionNone;
            slide = null;
            shapes = new List<Shape>();
            text = null;
            slides = new List<Slide>();
            if (change)
                Raise();
        }

        /// <summary>
        /// Whether the selection is on the slide (its shapes or text, or the slide among the selected slides).
        /// </summary>
        internal bool IsOn(Slide slide)
        {
            return this.slide == slide || slides.Contains(slide);
        }

        private void Set(PpSelectionType mode, Slide slide, List<Shape> shapes, TextRange text, List<Slide> slides)
        {
            this.mode = mode;
            this.slide = slide;
            this.shapes = shapes;
            this.text = text;
            this.slides = slides;
            Raise();
        }

        /// <summary>
        /// The selected shapes that still exist (for text, its shape).
        /// </summary>
        private List<Shape> Selected()
        {
            if (mode == PpSelectionType.ppSelectionText)
                return Exists(text.Shape) ? new List<Shape> { text.Shape } : new List<Shape>();
            return shapes.Where(Exists).ToList();
        }

        private static bool Exists(Shape shape)
        {
            for (Shape s = shape; s != null; s = s.ParentGroup)
            {
                if (s.IsDeleted)
                    return false;
            }
            return true;
        }

        private void CheckShown(Slide slide)
        {
            if (slide != Window.View.CurrentSlide)
                throw new COMException("Shape.Select : Invalid request.  To select a shape, its view must be active.");
        }

        private void Raise()
        {
            Application app = Window.Presentation.App;
            if (app.ActiveWindow == Window)
                app.RaiseSelectionChange();
        }

        private static COMException Nothing(string member)
        {
            return new COMException("Selection." + member + " : Invalid request.  Nothing appropriate is currently selected.");
        }
    }
}

// Stand-in for PowerPoint's presentations and slides in NetOffice (NetOffice/PowerPoint): Collection, Presentations,
// Presentation, PageSetup, Design, the slide master with its custom layouts, Slides, Slide and SlideRange. Plain
// in-memory objects, no COM.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// Base of PowerPoint's collections: a count and the items in order.
    /// </summary>
    public abstract partial class Collection : IEnumerable
    {
        /// <summary>The collection's own list of items.</summary>
        internal abstract IList List { get; }

        public int Count { get { return List.Count; } }

        /// <summary>Goes over a copy, so the caller may delete items as it goes.</summary>
        public IEnumerator GetEnumerator()
        {
            return new ArrayList(List).GetEnumerator();
        }
    }

    #region Presentations

    public partial class Presentations
    {
        internal Presentations(Application app)
        {
            App = app;
            Items = new List<Presentation>();
        }

        internal Application App { get; private set; }

        internal List<Presentation> Items { get; private set; }

        /// <summary>
        /// A new presentation without slides, 960 x 540 pt, shown in a new window that becomes the active one.
        /// </summary>
        public Presentation Add()
        {
            Presentation presentation = new Presentation(App, "演示文稿" + (Items.Count + 1));
            Items.Add(presentation);
            App.ActivePresentation = presentation;
            return presentation;
        }
    }

    public partial class _Presentation : COMObject
    {
        internal Application App { get; set; }

        internal DocumentWindow Window { get; set; }

        public string Name { get; internal set; }

        public PageSetup PageSetup { get; internal set; }

        public _Master SlideMaster { get; internal set; }

        public Slides Slides { get; internal set; }
    }

    public partial class Presentation : _Presentation
    {
        internal Presentation(Application app, string name)
        {
            App = app;
            Name = name;
            PageSetup = new PageSetup();
            Slides = new Slides(this);
            Window = new DocumentWindow(this);
            SlideMaster = new _Master(this);
        }
    }

    public partial class PageSetup
    {
        internal PageSetup()
        {
            SlideWidth = 960;
            SlideHeight = 540;
        }

        public float SlideWidth { get; set; }

        public float SlideHeight { get; set; }
    }

    /// <summary>
    /// The design (theme) of a master; slides keep the one they are given.
    /// </summary>
    public partial class Design
    {
        internal Design()
        {
        }
    }

    #endregion

    #region Master and layouts

    /// <summary>
    /// The slide master with the layouts of PowerPoint's default theme, in its order (7 = blank).
    /// </summary>
    public partial class _Master
    {
        // The placeholders (type, left, top, width, height) of each layout on a 960 x 540 slide: title slide,
        // title and content, section header, two content, comparison, title only, blank, content with caption,
        // picture with caption, title and vertical text, vertical title and text.
        static readonly object[][] Layouts =
        {
            new object[] { PpPlaceholderType.ppPlaceholderCenterTitle, 120f, 88.4f, 720f, 188f, PpPlaceholderType.ppPlaceholderSubtitle, 120f, 283.6f, 720f, 130.4f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 28.75f, 828f, 104.4f, PpPlaceholderType.ppPlaceholderBody, 66f, 143.75f, 828f, 342.6f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 65.5f, 134.6f, 828f, 224.6f, PpPlaceholderType.ppPlaceholderBody, 65.5f, 361.4f, 828f, 118.1f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 28.75f, 828f, 104.4f, PpPlaceholderType.ppPlaceholderBody, 66f, 143.75f, 408f, 342.6f, PpPlaceholderType.ppPlaceholderBody, 486f, 143.75f, 408f, 342.6f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 28.75f, 828f, 104.4f, PpPlaceholderType.ppPlaceholderBody, 66f, 132.4f, 406f, 64.9f, PpPlaceholderType.ppPlaceholderBody, 66f, 197.25f, 406f, 290.1f, PpPlaceholderType.ppPlaceholderBody, 486f, 132.4f, 408f, 64.9f, PpPlaceholderType.ppPlaceholderBody, 486f, 197.25f, 408f, 290.1f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 28.75f, 828f, 104.4f },
            new object[] { },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 36f, 310f, 126f, PpPlaceholderType.ppPlaceholderBody, 408.75f, 77.75f, 486.75f, 383.6f, PpPlaceholderType.ppPlaceholderBody, 66f, 162f, 310f, 300.1f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 36f, 310f, 126f, PpPlaceholderType.ppPlaceholderPicture, 408.75f, 77.75f, 486.75f, 383.6f, PpPlaceholderType.ppPlaceholderBody, 66f, 162f, 310f, 300.1f },
            new object[] { PpPlaceholderType.ppPlaceholderTitle, 66f, 28.75f, 828f, 104.4f, PpPlaceholderType.ppPlaceholderVerticalBody, 66f, 143.75f, 828f, 342.6f },
            new object[] { PpPlaceholderType.ppPlaceholderVerticalTitle, 687f, 28.75f, 207f, 457.6f, PpPlaceholderType.ppPlaceholderVerticalBody, 66f, 28.75f, 609f, 457.6f },
        };

        internal _Master(Presentation presentation)
        {
            Presentation = presentation;
            Design = new Design();
            CustomLayouts = new CustomLayouts();
            foreach (object[] row in Layouts)
            {
                CustomLayout layout = new CustomLayout(this, row.Length == 0 ? PpSlideLayout.ppLayoutBlank : 0);
                for (int i = 0; i < row.Length; i += 5)
                    layout.Shapes.AddPlaceholder((PpPlaceholderType)row[i], row[i + 1], row[i + 2], row[i + 3], row[i + 4]);
                CustomLayouts.Items.Add(layout);
            }
        }

        internal Presentation Presentation { get; private set; }

        internal Design Design { get; private set; }

        public CustomLayouts CustomLayouts { get; private set; }
    }

    public partial class CustomLayouts : Collection
    {
        internal CustomLayouts()
        {
            Items = new List<CustomLayout>();
        }

        internal List<CustomLayout> Items { get; private set; }

        internal override IList List { get { return Items; } }

        public CustomLayout this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }
    }

    /// <summary>
    /// A layout of the master. Its shapes live on a slide of their own that is not one of the presentation's
    /// slides; its placeholders are what a slide with this layout gets.
    /// </summary>
    public partial class CustomLayout : COMObject
    {
        internal CustomLayout(_Master master, PpSlideLayout kind)
        {
            Master = master;
            Kind = kind;
            Holder = new Slide(master.Presentation);
        }

        internal _Master Master { get; private set; }

        /// <summary>
        /// ppLayoutBlank for the blank layout; 0 for the others (the stand-in names no other kind).
        /// </summary>
        internal PpSlideLayout Kind { get; private set; }

        internal Slide Holder { get; private set; }

        public Shapes Shapes { get { return Holder.Shapes; } }

        /// <summary>
        /// A copy of the layout with copies of its shapes, put right after it in the master.
        /// </summary>
        public CustomLayout Duplicate()
        {
            CustomLayout copy = new CustomLayout(Master, Kind);
            foreach (Shape shape in Shapes.Items)
                copy.Shapes.Items.Add(shape.CloneTo(copy.Shapes));
            Master.CustomLayouts.Items.Insert(Master.CustomLayouts.Items.IndexOf(this) + 1, copy);
            return copy;
        }
    }

    #endregion

    #region Slides

    public partial class Slides : Collection
    {
        internal Slides(Presentation presentation)
        {
            Presentation = presentation;
            Items = new List<Slide>();
        }

        internal Presentation Presentation { get; private set; }

        internal List<Slide> Items { get; private set; }

        internal override IList List { get { return Items; } }

        public Slide this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }

        /// <summary>
        /// A new slide at the 1-based index with the layout's placeholders. The view stays where it is (or shows
        /// the new slide when the presentation had none).
        /// </summary>
        public Slide AddSlide(int index, CustomLayout pCustomLayout)
        {
            Slide slide = new Slide(Presentation);
            Items.Insert(index - 1, slide);
            slide.CustomLayout = pCustomLayout;
            View view = Presentation.Window.View;
            if (view.CurrentSlide == null)
                view.CurrentSlide = slide;
            return slide;
        }

        public SlideRange Paste(object index)
        {
            return new SlideRange(ClipboardPackage.PasteSlides(Presentation, Convert.ToInt32(index)));
        }

        public SlideRange Paste()
        {
            return new SlideRange(ClipboardPackage.PasteSlides(Presentation, Items.Count + 1));
        }
    }

    public partial class _Slide : COMObject
    {
        private Shapes shapes;
        private TimeLine timeLine;
        private CustomLayout customLayout;
        private Design design;
        private Shape background;

        internal Presentation Presentation { get; set; }

        public Shapes Shapes { get { return shapes ?? (shapes = new Shapes((Slide)this)); } }

        public TimeLine TimeLine { get { return timeLine ?? (timeLine = new TimeLine()); } }

        /// <summary>
        /// 1-based position in the presentation (0 for a layout's own slide).
        /// </summary>
        public int SlideIndex { get { return Presentation.Slides.Items.IndexOf((Slide)this) + 1; } }

        /// <summary>
        /// Setting a layout adds each of its placeholders that the slide does not have (matched by placeholder
        /// type) at the layout's place, at the top of the slide, as PowerPoint does when it applies a layout.
        /// </summary>
        public CustomLayout CustomLayout
        {
            get { return customLayout; }
            set
            {
                customLayout = value;
                List<PpPlaceholderType> have = Placeholders().Select(s => s.PlaceholderFormat.Type).ToList();
                foreach (Shape shape in value.Shapes.Items.ToList())
                {
                    if (shape.Type == MsoShapeType.msoPlaceholder && !have.Remove(shape.PlaceholderFormat.Type))
                        Shapes.AddPlaceholder(shape.PlaceholderFormat.Type, shape.Left, shape.Top, shape.Width, shape.Height);
                }
            }
        }

        /// <summary>
        /// Setting a layout kind takes the master's layout of that kind; the slide's empty placeholders that the
        /// new layout has no place for are removed, placeholders with text stay.
        /// </summary>
        public PpSlideLayout Layout
        {
            set
            {
                CustomLayout layout = Presentation.SlideMaster.CustomLayouts.Items.First(l => l.Kind == value);
                List<PpPlaceholderType> places = layout.Shapes.Items.Where(s => s.Type == MsoShapeType.msoPlaceholder)
                    .Select(s => s.PlaceholderFormat.Type).ToList();
                foreach (Shape shape in Placeholders())
                {
                    if (!places.Remove(shape.PlaceholderFormat.Type)
                        && (shape.HasTextFrame == MsoTriState.msoFalse || shape.TextFrame.HasText == MsoTriState.msoFalse))
                        shape.Delete();
                }
                CustomLayout = layout;
            }
        }

        public Design Design
        {
            get { return design ?? Presentation.SlideMaster.Design; }
            set { design = value; }
        }

        public MsoTriState FollowMasterBackground { get; set; }

        /// <summary>
        /// The slide's background as a range of one slide-sized shape (white unless changed); it is not one of
        /// the slide's shapes.
        /// </summary>
        public ShapeRange Background
        {
            get
            {
                if (background == null)
                {
                    PageSetup size = Presentation.PageSetup;
                    background = new Shapes((Slide)this).AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, size.SlideWidth, size.SlideHeight);
                    background.Fill.ForeColor.RGB = 0xFFFFFF;
                    background.Line.Visible = MsoTriState.msoFalse;
                }
                return new ShapeRange((Slide)this, new[] { background });
            }
        }

        /// <summary>
        /// Removes the slide; a window showing it shows the slide now at its place (or the last one), and a
        /// selection on it is cleared.
        /// </summary>
        public void Delete()
        {
            Slide slide = (Slide)this;
            List<Slide> items = Presentation.Slides.Items;
            int index = items.IndexOf(slide);
            items.Remove(slide);
            DocumentWindow window = Presentation.Window;
            if (window.Selection.IsOn(slide))
                window.Selection.Clear();
            if (window.View.CurrentSlide == slide)
                window.View.CurrentSlide = items.Count == 0 ? null : items[Math.Min(index, items.Count - 1)];
        }

        public void Copy()
        {
            ClipboardPackage.CopySlides(new[] { (Slide)this });
        }

        public void Export(string fileName, string filterName)
        {
            Renderer.ExportSlide((Slide)this, fileName, filterName, 0, 0);
        }

        public void Export(string fileName, string filterName, object scaleWidth, object scaleHeight)
        {
            Renderer.ExportSlide((Slide)this, fileName, filterName, Convert.ToInt32(scaleWidth), Convert.ToInt32(scaleHeight));
        }

        private List<Shape> Placeholders()
        {
            return Shapes.Items.Where(s => s.Type == MsoShapeType.msoPlaceholder).ToList();
        }
    }

    public partial class Slide : _Slide
    {
        internal Slide(Presentation presentation)
        {
            Presentation = presentation;
        }
    }

    public partial class SlideRange : COMObject, IEnumerable<Slide>
    {
        internal SlideRange(IEnumerable<Slide> slides)
        {
            Items = new List<Slide>(slides);
        }

        internal List<Slide> Items { get; private set; }

        public int Count { get { return Items.Count; } }

        public Slide this[object index] { get { return Items[Convert.ToInt32(index) - 1]; } }

        public IEnumerator<Slide> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Copy()
        {
            ClipboardPackage.CopySlides(Items);
        }
    }

    #endregion
}

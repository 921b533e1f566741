// Stand-in for PowerPoint's Application object in NetOffice (NetOffice/PowerPoint): the running PowerPoint with its
// presentations, its active window and the window selection change event. Plain in-memory objects, no COM.
using System;
using NetOffice.OfficeApi.Enums;

namespace NetOffice.PowerPointApi
{
    public delegate void Application_WindowSelectionChangeEventHandler(Selection sel);

    public partial class _Application : COMObject
    {
        public Presentations Presentations { get; internal set; }

        /// <summary>
        /// The presentation added last; its window is the active window.
        /// </summary>
        public Presentation ActivePresentation { get; internal set; }

        public DocumentWindow ActiveWindow { get { return ActivePresentation.Window; } }

        public string Version { get { return "16.0"; } }

        public MsoTriState Visible { get; set; }

        /// <summary>
        /// Brings PowerPoint to the front; the stand-in has no window of its own.
        /// </summary>
        public void Activate()
        {
        }
    }

    /// <summary>
    /// The running PowerPoint: created with one presentation (960 x 540 pt) holding one blank slide, shown in the
    /// active window.
    /// </summary>
    public partial class Application : _Application
    {
        /// <summary>
        /// The Application created last.
        /// </summary>
        internal static Application Current;

        public Application()
        {
            Current = this;
            Visible = MsoTriState.msoTrue;
            Presentations = new Presentations(this);
            Presentation presentation = Presentations.Add();
            presentation.Slides.AddSlide(1, presentation.SlideMaster.CustomLayouts[7]);
        }

        public event Application_WindowSelectionChangeEventHandler WindowSelectionChangeEvent;

        /// <summary>
        /// The running PowerPoint (the Application created last), or null when there is none.
        /// </summary>
        public static Application GetActiveInstance(bool throwExceptionIfNotFound = false)
        {
            if (Current == null && throwExceptionIfNotFound)
                throw new InvalidOperationException("PowerPoint is not running.");
            return Current;
        }

        /// <summary>
        /// Raises WindowSelectionChangeEvent with the active window's selection.
        /// </summary>
        internal void RaiseSelectionChange()
        {
            Application_WindowSelectionChangeEventHandler handler = WindowSelectionChangeEvent;
            if (handler != null)
                handler(ActiveWindow.Selection);
        }
    }
}

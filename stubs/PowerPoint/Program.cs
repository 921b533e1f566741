// Stand-in for PowerPoint as the host of a COM add-in: it creates the NetOffice stand-in's
// Application with one presentation, loads the add-in, connects it and its ribbon the way Office
// does, then runs a Windows Forms message loop and takes commands from standard input (README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.OfficeApi.Native;
using NetOffice.PowerPointApi;
using PpApplication = NetOffice.PowerPointApi.Application;

namespace PowerPointHost
{
    /// <summary>
    /// Unlike PowerPoint, this host shows no document window. Its one form is minimised and kept
    /// off the taskbar, and it only runs the message loop that `ReadCommands` sends each command to
    /// with `Invoke`.
    /// </summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id) { Id = id; }
        public string Id { get; private set; }
    }

    public class Program
    {
        static PpApplication app;
        static object addin;
        static XDocument ribbon;
        static Form ui;

        [STAThread]
        public static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MiriRen.dll");
            app = new PpApplication();
            Assembly asm = Assembly.LoadFrom(Path.GetFullPath(path));
            // The add-in's own assemblies are found beside it, as for an add-in loaded from its code base (the
            // form resources name their reader, System.Resources.Extensions, only by its assembly name).
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(Path.GetDirectoryName(asm.Location), new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Type type = asm.GetExportedTypes().First(t => t.GetCustomAttributes(typeof(System.Runtime.InteropServices.ProgIdAttribute), false).Length > 0);
            addin = Activator.CreateInstance(type);
            var comAddin = (NetOffice.PowerPointApi.Tools.COMAddin)addin;
            var ext = (NetOffice.Tools.IDTExtensibility2)addin;
            Array custom = new object[0];
            ext.OnConnection(app, 0, addin, ref custom);
            ext.OnAddInsUpdate(ref custom);
            ext.OnStartupComplete(ref custom);
            ribbon = XDocument.Parse(comAddin.GetCustomUI("Microsoft.PowerPoint.Presentation"));
            string onLoad = (string)ribbon.Root.Attribute("onLoad");
            if (onLoad != null)
                Call(onLoad, new RibbonUI());

            ui = new Form { ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
            ui.Load += (s, e) => new Thread(ReadCommands) { IsBackground = true }.Start();
            Console.WriteLine("ready");
            System.Windows.Forms.Application.Run(ui);
            ext.OnBeginShutdown(ref custom);
            ext.OnDisconnection(NetOffice.Tools.ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            return 0;
        }

        static void ReadCommands()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string cmd = line.Trim();
                if (cmd.Length == 0) continue;
                if (cmd == "quit") break;
                ui.Invoke((Action)(() => Run(cmd)));
                Console.Out.Flush();
            }
            ui.BeginInvoke((Action)(() => System.Windows.Forms.Application.Exit()));
        }

        static void Run(string cmd)
        {
            try
            {
                Execute(cmd);
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
                Console.WriteLine("error: " + ex.GetType().Name + ": " + ex.Message);
            }
        }

        static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        static Slide CurrentSlide { get { return (Slide)app.ActiveWindow.View.Slide; } }

        static void Execute(string cmd)
        {
            string[] p = cmd.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            Shapes shapes = CurrentSlide.Shapes;
            switch (p[0])
            {
                case "rect":
                case "oval":
                    shapes.AddShape(p[0] == "rect" ? MsoAutoShapeType.msoShapeRectangle : MsoAutoShapeType.msoShapeOval, F(p[1]), F(p[2]), F(p[3]), F(p[4]));
                    break;
                case "line":
                    shapes.AddLine(F(p[1]), F(p[2]), F(p[3]), F(p[4]));
                    break;
                case "poly":
                    var pts = p.Skip(1).Where(s => s != "closed").Select(s => s.Split(',')).ToList();
                    FreeformBuilder builder = shapes.BuildFreeform(MsoEditingType.msoEditingAuto, F(pts[0][0]), F(pts[0][1]));
                    foreach (var pt in pts.Skip(1))
                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, F(pt[0]), F(pt[1]));
                    if (p.Last() == "closed")
                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, F(pts[0][0]), F(pts[0][1]));
                    builder.ConvertToShape();
                    break;
                case "picture":
                    shapes.AddPicture(p[1], MsoTriState.msoFalse, MsoTriState.msoTrue, F(p[2]), F(p[3]), F(p[4]), F(p[5]));
                    break;
                case "text":
                    Shape box = shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, F(p[1]), F(p[2]), F(p[3]), F(p[4]));
                    box.TextFrame.TextRange.Text = string.Join(" ", p.Skip(5));
                    break;
                case "slide":
                    int n = int.Parse(p[1]);
                    Presentation pres = app.ActivePresentation;
                    while (pres.Slides.Count < n)
                        pres.Slides.AddSlide(pres.Slides.Count + 1, pres.SlideMaster.CustomLayouts[7]);
                    app.ActiveWindow.View.GotoSlide(n);
                    break;
                case "select":
                    Select(p);
                    break;
                case "click":
                    Call(Callback(p[1], "onAction"), new RibbonControl(p[1]));
                    break;
                case "type":
                    Call(Callback(p[1], "onChange"), new RibbonControl(p[1]), string.Join(" ", p.Skip(2)));
                    break;
                case "label":
                    XElement control = Control(p[1]);
                    string getter = (string)control.Attribute("getLabel") ?? (string)control.Attribute("getText");
                    Console.WriteLine(getter != null ? Call(getter, new RibbonControl(p[1])) : (string)control.Attribute("label"));
                    break;
                case "show":
                    Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + p[0]);
                    break;
            }
        }

        static void Select(string[] p)
        {
            Shapes shapes = CurrentSlide.Shapes;
            Selection sel = app.ActiveWindow.Selection;
            if (p.Length == 1)
                sel.Unselect();
            else if (p[1] == "text")
                sel.SelectText(shapes[int.Parse(p[2])].TextFrame.TextRange);
            else if (p[1] == "slides")
                sel.SelectSlides(p.Skip(2).Select(s => app.ActivePresentation.Slides[int.Parse(s)]));
            else
                for (int i = 1; i < p.Length; i++)
                    shapes[int.Parse(p[i])].Select(i == 1 ? MsoTriState.msoTrue : MsoTriState.msoFalse);
        }

        static XElement Control(string id)
        {
            XElement control = ribbon.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == id);
            if (control == null) throw new ArgumentException("no control " + id + " in the ribbon");
            return control;
        }

        static string Callback(string id, string attribute)
        {
            string name = (string)Control(id).Attribute(attribute);
            if (name == null) throw new ArgumentException(id + " has no " + attribute);
            return name;
        }

        static object Call(string method, params object[] args)
        {
            // PowerPoint finds ribbon callbacks by name through the add-in's `IDispatch`. This
            // stub instead takes the first public method with that name and that number of
            // arguments. A callback that is not found throws `InvalidOperationException` from
            // `First`; when the call came through `Run`, that exception is printed as an error
            // line.
            MethodInfo m = addin.GetType().GetMethods().First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(addin, args);
        }

        static string Fmt(float v) { return Math.Round(v, 2).ToString(CultureInfo.InvariantCulture); }

        static void Show()
        {
            int i = 1;
            foreach (Shape shape in CurrentSlide.Shapes)
                ShowShape(shape, (i++).ToString(), "");
            int k = 1;
            foreach (Effect effect in CurrentSlide.TimeLine.MainSequence)
            {
                Timing t = effect.Timing;
                Console.WriteLine("effect {0}: {1} {2} exit={3} trigger={4} duration={5} delay={6} behaviors={7}", k++, effect.Shape.Name, effect.EffectType,
                    effect.Exit, t.TriggerType, Fmt(t.Duration), Fmt(t.TriggerDelayTime), effect.Behaviors.Count);
                foreach (AnimationBehavior b in effect.Behaviors)
                    if (b.Type == NetOffice.PowerPointApi.Enums.MsoAnimType.msoAnimTypeMotion)
                        Console.WriteLine("  motion " + b.MotionEffect.Path);
            }
        }

        static void ShowShape(Shape s, string index, string indent)
        {
            string text = s.HasTextFrame == MsoTriState.msoTrue ? s.TextFrame.TextRange.Text : "";
            Console.WriteLine("{0}{1} {2} {3} {4} L={5} T={6} W={7} H={8} R={9} fill={10:X6} line={11} text=\"{12}\"", indent, index, s.Name, s.Type,
                s.Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoGroup ? "" : s.AutoShapeType.ToString(), Fmt(s.Left), Fmt(s.Top), Fmt(s.Width), Fmt(s.Height),
                Fmt(s.Rotation), s.Fill.ForeColor.RGB, Fmt(s.Line.Weight), text);
            if (s.Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoGroup)
            {
                int j = 1;
                foreach (Shape item in s.GroupItems)
                    ShowShape(item, index + "." + (j++), indent + "  ");
                return;
            }
            var nodes = s.GetPathNodes();
            if (nodes.Count == 0) return;
            var parts = nodes.Select(n => Fmt((float)n.X) + "," + Fmt((float)n.Y) + "," + (n.Segment == MsoSegmentType.msoSegmentCurve ? "curve" : "line") + "," + n.Editing.ToString().Replace("msoEditing", "").ToLower());
            Console.WriteLine(indent + "  nodes: " + string.Join(" ", parts));
        }
    }
}

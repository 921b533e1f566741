using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.Tests
{
    /// <summary>Starts the add-in on a new stand-in PowerPoint the way the host program does.</summary>
    public class TestHost
    {
        static Application app;
        static Addin addin;

        public Application App { get { return app; } }
        public Addin Addin { get { return addin; } }

        /// <summary>
        /// The add-in keeps the application it was connected to in static fields, as it does in
        /// PowerPoint, so all tests share one application; each host starts on a new presentation
        /// with one blank slide.
        /// </summary>
        public TestHost()
        {
            if (app != null)
            {
                Presentation pres = app.Presentations.Add();
                pres.Slides.AddSlide(1, pres.SlideMaster.CustomLayouts[7]);
                app.ActiveWindow.View.GotoSlide(1);
                return;
            }
            app = new Application();
            addin = new Addin();
            var ext = (NetOffice.Tools.IDTExtensibility2)addin;
            Array custom = new object[0];
            ext.OnConnection(app, 0, addin, ref custom);
            ext.OnAddInsUpdate(ref custom);
            ext.OnStartupComplete(ref custom);
            string onLoad = (string)XDocument.Parse(addin.GetCustomUI("Microsoft.PowerPoint.Presentation")).Root.Attribute("onLoad");
            typeof(Addin).GetMethod(onLoad).Invoke(addin, new object[] { new NetOffice.OfficeApi.Native.RibbonUI() });
        }

        public Slide Slide { get { return (Slide)App.ActiveWindow.View.Slide; } }

        public Shapes Shapes { get { return Slide.Shapes; } }

        public Shape Rect(float left, float top, float width, float height)
        {
            return Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left, top, width, height);
        }

        /// <summary>A freeform of straight lines through the points given as x, y pairs.</summary>
        public Shape Polyline(params float[] xy)
        {
            FreeformBuilder builder = Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, xy[0], xy[1]);
            for (int i = 2; i < xy.Length; i += 2)
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, xy[i], xy[i + 1]);
            return builder.ConvertToShape();
        }

        public Shape Oval(float left, float top, float width, float height)
        {
            return Shapes.AddShape(MsoAutoShapeType.msoShapeOval, left, top, width, height);
        }

        public static Shape Textbox(Shapes shapes, string text, string font)
        {
            Shape shape = shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 50, 50, 300, 60);
            shape.TextFrame.TextRange.Text = text;
            shape.TextFrame.TextRange.Font.Name = font;
            return shape;
        }

        public void Select(params Shape[] shapes)
        {
            for (int i = 0; i < shapes.Length; i++)
                shapes[i].Select(i == 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse);
        }

        public static IRibbonControl Id(string id) { return new PowerPointHost.RibbonControl(id); }

        /// <summary>The nodes as "x,y" rounded to 0.1 pt.</summary>
        public static string[] Points(Shape s)
        {
            return Enumerable.Range(1, s.Nodes.Count).Select(i =>
            {
                float[,] p = (float[,])s.Nodes[i].Points;
                return string.Format("{0:0.#},{1:0.#}", p[1, 1], p[1, 2]);
            }).ToArray();
        }

        public static float CenterX(Shape s) { return s.Left + s.Width / 2; }
        public static float CenterY(Shape s) { return s.Top + s.Height / 2; }

        /// <summary>The checkout's root folder (the one holding stubs).</summary>
        public static string RepoRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
                dir = dir.Parent;
            return dir.FullName;
        }

        public static T Get<T>(System.Windows.Forms.Control form, string name) where T : System.Windows.Forms.Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Raises the button's Click. PerformClick does nothing while the form is disabled, as it is
        /// whenever another test has a modal dialog open in this process.
        /// </summary>
        public static void Click(Form form, string button)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Get<Button>(form, button), new object[] { EventArgs.Empty });
        }

        /// <summary>The last opened form of the type (the dialog the job opened).</summary>
        public static T Opened<T>() where T : Form
        {
            return System.Windows.Forms.Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Runs a job that opens a modal dialog; when the dialog shows, sets its inputs and clicks its button.
        /// </summary>
        public static void WithDialog<T>(Action job, Action<T> inputs, string button) where T : Form
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault();
                    if (form == null) return;
                    timer.Stop();
                    inputs(form);
                    Get<Button>(form, button).PerformClick();
                };
                timer.Start();
                job();
            }
        }

        /// <summary>
        /// Runs the action and closes every message box it opens (answering Yes when asked),
        /// returning their texts.
        /// </summary>
        public static List<string> Messages(Action action, bool yes = false)
        {
            List<string> texts = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.GetType().Name.Contains("MessageBox")) continue;
                        FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(field != null ? (string)field.GetValue(f) : f.Text);
                        if (yes) f.DialogResult = DialogResult.Yes; else f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}

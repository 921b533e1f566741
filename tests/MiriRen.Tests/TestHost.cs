using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.Tests
{
    /// <summary>Starts the add-in on a new stand-in PowerPoint the way the host program does.</summary>
    public class TestHost
    {
        class Control : IRibbonControl
        {
            public Control(string id) { Id = id; }
            public string Id { get; private set; }
        }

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
            addin.CustomUI_OnLoad(new NetOffice.OfficeApi.Native.RibbonUI());
        }

        public Slide Slide { get { return (Slide)App.ActiveWindow.View.Slide; } }

        public Shapes Shapes { get { return Slide.Shapes; } }

        public Shape Rect(float left, float top, float width, float height)
        {
            return Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, left, top, width, height);
        }

        public void Select(params Shape[] shapes)
        {
            for (int i = 0; i < shapes.Length; i++)
                shapes[i].Select(i == 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse);
        }

        public static IRibbonControl Id(string id) { return new Control(id); }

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

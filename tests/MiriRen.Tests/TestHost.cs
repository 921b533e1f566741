using System;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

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

        public readonly Application App;
        public readonly Addin Addin;

        public TestHost()
        {
            App = new Application();
            Addin = new Addin();
            var ext = (NetOffice.Tools.IDTExtensibility2)Addin;
            Array custom = new object[0];
            ext.OnConnection(App, 0, Addin, ref custom);
            ext.OnAddInsUpdate(ref custom);
            ext.OnStartupComplete(ref custom);
            Addin.CustomUI_OnLoad(new NetOffice.OfficeApi.Native.RibbonUI());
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
    }
}

using System;
using System.Windows.Forms;
using NetOffice.PowerPointApi;

namespace MiriRen.UI.SubForm
{
    /// <summary>
    /// 添加正多边形：按边数、外接圆半径和旋转角度在幻灯片中央添加正多边形
    /// </summary>
    public partial class FrmRegularPolygon : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmRegularPolygon()
        {
            InitializeComponent();
            this.app = Addin.app;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            float radius = (float)numRadius.Value;
            if (radius <= 0)
            {
                MessageBox.Show("半径必须大于 0");
                return;
            }

            // CreatRegularPolygon draws the polygon around (100, 100) with radius 100; it is
            // scaled to the radius and moved so that this centre lands on the slide's centre.
            Shape polygon = ShapeMethod.CreatRegularPolygon((int)numSides.Value);
            float scale = radius / 100f;
            float centerX = (100f - polygon.Left) * scale;
            float centerY = (100f - polygon.Top) * scale;
            polygon.Width = polygon.Width * scale;
            polygon.Height = polygon.Height * scale;

            PageSetup pageSetup = app.ActivePresentation.PageSetup;
            polygon.Left = pageSetup.SlideWidth / 2 - centerX;
            polygon.Top = pageSetup.SlideHeight / 2 - centerY;
            polygon.Rotation = (float)numRotation.Value;
        }
    }
}

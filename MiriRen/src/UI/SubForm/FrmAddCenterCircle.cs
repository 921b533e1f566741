/*
 * Draws a circle of the chosen diameter centred on each selected shape, and redraws the circles
 * whenever the diameter changes. The constructor captures the targets once. Preview runs on Load
 * and on every diameter change: it removes the previous circles and adds new ones to the slide in
 * view. The added circles are exposed through PreviewShapes for the caller to keep or remove.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen.UI.SubForm
{
    /// <summary>
    /// 快速填充圆心：在每个所选形状的中心预览一个圆，确定后保留；取消时由调用方删除 PreviewShapes
    /// </summary>
    public partial class FrmAddCenterCircle : Form
    {
        private NetOffice.PowerPointApi.Application app = null;
        private List<Shape> targets = new List<Shape>();

        /// <summary>
        /// 预览中添加的圆
        /// </summary>
        public List<Shape> PreviewShapes { get; } = new List<Shape>();

        public FrmAddCenterCircle(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();
            this.app = app;

            Selection selection = app.ActiveWindow.Selection;
            // For any other selection type targets stays empty, and Preview then only shows the
            // prompt.
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange shapeRange = selection.ShapeRange;
                if (selection.HasChildShapeRange)
                    shapeRange = selection.ChildShapeRange;
                targets = shapeRange.ToList();
            }
        }

        /// <summary>
        /// The designer hooks ValueChanged after setting the initial value, so this Load call is
        /// what draws the first preview.
        /// </summary>
        private void FrmAddCenterCircle_Load(object sender, EventArgs e)
        {
            Preview();
        }

        private void numDiameter_ValueChanged(object sender, EventArgs e)
        {
            Preview();
        }

        /// <summary>
        /// 删除上一次的预览圆，按当前直径重新添加
        /// </summary>
        private void Preview()
        {
            PpExtensions.Delete(PreviewShapes);
            if (targets.Count == 0)
            {
                lblInfo.Text = "请先选择形状";
                return;
            }
            lblInfo.Text = string.Format("共 {0} 个圆心", targets.Count);

            Slide slide = app.ActiveWindow.View.Slide as Slide;
            float diameter = (float)numDiameter.Value;
            foreach (Shape target in targets)
            {
                // For example, Left 100, Width 50 and diameter 10 give centerX 125, so the circle
                // is placed with Left 120.
                float centerX = target.Left + target.Width / 2;
                float centerY = target.Top + target.Height / 2;
                Shape circle = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval,
                    centerX - diameter / 2, centerY - diameter / 2, diameter, diameter);
                circle.Fill.ForeColor.RGB = 255;
                circle.Line.Visible = MsoTriState.msoFalse;
                PreviewShapes.Add(circle);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using MiriRen.Core;

namespace MiriRen.UI
{
    /// <summary>
    /// 圆角进阶：按路径倒圆角，可处理曲线相接的转角和含多个路径（镂空）的形状
    /// </summary>
    /// <remarks>
    /// Unlike FrmRoundCornerTool (ShapeMethod.RoundCorner, node by node on one outline), each
    /// path of the shape is rounded by PpShapePath.RoundCorner through
    /// ShapeMethod.RoundShapeCornerTest; the rounded paths come back as separate shapes and are
    /// combined again into one.
    /// </remarks>
    public partial class FrmRoundCornerTool2 : Form
    {
        NetOffice.PowerPointApi.Application app = Addin.app;

        public FrmRoundCornerTool2()
        {
            InitializeComponent();
        }

        private void FrmRoundCornerTool2_Load(object sender, EventArgs e)
        {
            numRadius.Value = Convert.ToDecimal(CustomSettings.Default.RoundCornerRadiusCM);
        }

        private void btnDo_Click(object sender, EventArgs e)
        {
            List<Shape> shapes = new List<Shape>();
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange sr = selection.ShapeRange;
                if (selection.HasChildShapeRange) sr = selection.ChildShapeRange;
                foreach (Shape item in sr)
                {
                    if (item.Type == MsoShapeType.msoFreeform || item.Type == MsoShapeType.msoAutoShape)
                        shapes.Add(item);
                }
            }
            if (shapes.Count == 0)
            {
                lblStatus.Text = "请选择矢量形状，可以选择多个进行批量操作";
                return;
            }

            double radiusPt = MyConvert.CMtoP(Convert.ToDouble(numRadius.Value));
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            int done = 0;
            foreach (Shape shape in shapes)
            {
                List<Shape> parts = ShapeMethod.RoundShapeCornerTest(slide, shape, radiusPt);
                // No path had a corner the radius fits: the shape is left as it is.
                if (parts.Count == 0) continue;

                Shape result = parts[0];
                if (parts.Count > 1)
                {
                    // Combining gives back the holes of a shape with several paths. Below
                    // PowerPoint 2013 there is no merge, and the parts are grouped instead.
                    result = parts.MergeShapesEx(MsoMergeCmd.msoMergeCombine);
                    if (result == null) result = parts.Group();
                }

                // The result takes over the original's formatting, name and place in the z-order,
                // then the original is deleted, as FrmRoundCornerTool does.
                shape.PickUp();
                result.Apply();
                result.Name = shape.Name;
                while (result.ZOrderPosition > shape.ZOrderPosition)
                {
                    result.ZOrder(MsoZOrderCmd.msoSendBackward);
                }
                shape.Delete();
                done++;
            }

            if (done == 0)
            {
                lblStatus.Text = "没有可倒圆角的顶点，请减小半径";
                return;
            }
            lblStatus.Text = string.Format("已完成 {0} 个形状", done);
        }
    }
}

/*
 * Builds in-between shapes for two selected shapes. The click handler duplicates the first shape
 * once per step and moves each copy a fraction t of the way toward the second. Lerp blends single
 * numbers, and LerpRGB applies it to each fill colour channel. Two freeforms with equal node
 * counts are blended node by node, and any other pair only by position and size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen.UI
{
    /// <summary>
    /// 形状补间：在选中的两个形状之间生成若干过渡形状
    /// </summary>
    public partial class FrmShapeTween : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmShapeTween()
        {
            InitializeComponent();
            this.app = Addin.app;
        }

        /// <summary>
        /// 生成：第 i 个过渡形状取 t = i / (数量 + 1)，由第一个形状复制而来，
        /// 位置、大小、旋转和填充颜色按 t 在两个形状之间插值；两个都是节点数相同的任意多边形时，逐个节点插值
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            // ShapeRange is 1-based, so items 1 and 2 become from and to.
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count != 2)
            {
                MessageBox.Show("请选择两个形状");
                return;
            }
            Shape from = selection.ShapeRange[1];
            Shape to = selection.ShapeRange[2];
            bool byNodes = from.Type == MsoShapeType.msoFreeform && to.Type == MsoShapeType.msoFreeform
                && from.Nodes.Count == to.Nodes.Count;

            int count = (int)numCount.Value;
            for (int i = 1; i <= count; i++)
            {
                // With count 3, t is 0.25, 0.5 and 0.75, so the steps are evenly spaced and
                // neither end shape is repeated.
                float t = (float)i / (count + 1);
                Shape tween = from.Duplicate()[1];
                if (byNodes)
                {
                    for (int j = 1; j <= from.Nodes.Count; j++)
                    {
                        float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                        // PointF returns node j's coordinates through its ref arguments, and the
                        // copy's node j is then set to the blended point.
                        from.Nodes[j].PointF(ref x1, ref y1);
                        to.Nodes[j].PointF(ref x2, ref y2);
                        tween.Nodes.SetPosition(j, Lerp(x1, x2, t), Lerp(y1, y2, t));
                    }
                }
                else
                {
                    tween.Width = Lerp(from.Width, to.Width, t);
                    tween.Height = Lerp(from.Height, to.Height, t);
                    tween.Left = Lerp(from.Left, to.Left, t);
                    tween.Top = Lerp(from.Top, to.Top, t);
                }
                // Rotation and fill are blended in both branches. 0 to 90 at t = 0.5 gives 45, but
                // 350 to 10 passes through 180, because angles are not wrapped.
                tween.Rotation = Lerp(from.Rotation, to.Rotation, t);
                tween.Fill.ForeColor.RGB = LerpRGB(from.Fill.ForeColor.RGB, to.Fill.ForeColor.RGB, t);
            }
        }

        private static float Lerp(float a, float b, float t)
        {
            // t = 0 gives a and t = 1 gives b, for example Lerp(10, 30, 0.25) = 15.
            return a + (b - a) * t;
        }

        /// <summary>
        /// 按 红、绿、蓝 三个分量分别插值
        /// </summary>
        private static int LerpRGB(int a, int b, float t)
        {
            // FromOle splits the Office colour int into R, G and B, and the rounded blends are
            // rebuilt with MyConvert.GetRGB. For example, red 200 to 100 at t = 0.25 gives 175.
            Color ca = ColorTranslator.FromOle(a);
            Color cb = ColorTranslator.FromOle(b);
            return MyConvert.GetRGB((int)Math.Round(Lerp(ca.R, cb.R, t)),
                (int)Math.Round(Lerp(ca.G, cb.G, t)), (int)Math.Round(Lerp(ca.B, cb.B, t)));
        }
    }
}

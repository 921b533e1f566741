/*
 * Randomly shifts a fixed set of PowerPoint shapes around their starting positions and can put
 * them back. The constructor pairs each shape with its starting top-left at the same list index,
 * and both buttons read those lists and write Left and Top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetOffice.PowerPointApi;

namespace MiriRen.UI
{
    /// <summary>
    /// 位置噪点：在设定范围内随机偏移所选形状的位置
    /// </summary>
    public partial class NoiseTool : Form
    {
        /// <summary>
        /// Index i in both lists refers to the same shape, since both are filled in the same loop.
        /// </summary>
        private List<Shape> shapes = new List<Shape>();
        private List<PointF> iniLefttops = new List<PointF>();
        private Random random = new Random();

        public NoiseTool(Selection selection)
        {
            InitializeComponent();

            // The shapes and their positions are taken once, when the tool opens; every apply
            // starts again from these positions, so the noise does not pile up.
            ShapeRange shapeRange = selection.ShapeRange;
            // Shapes selected inside a group take the place of the group itself.
            if (selection.HasChildShapeRange)
                shapeRange = selection.ChildShapeRange;
            foreach (Shape shape in shapeRange)
            {
                shapes.Add(shape);
                iniLefttops.Add(new PointF(shape.Left, shape.Top));
            }
        }

        /// <summary>
        /// 应用：每个形状在原位置的 ±水平范围、±垂直范围 内随机偏移
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            float rangeX = (float)numRangeX.Value;
            float rangeY = (float)numRangeY.Value;
            // Only both-zero is refused; a single zero range leaves that axis at its start value.
            if (rangeX == 0 && rangeY == 0)
            {
                MessageBox.Show("请设置偏移范围");
                return;
            }
            for (int i = 0; i < shapes.Count; i++)
            {
                // NextDouble()*2-1 lies in [-1, 1), so rangeX 10 and a draw of 0.75 give Left = X
                // + 0.5*10 = X + 5.
                shapes[i].Left = iniLefttops[i].X + (float)(random.NextDouble() * 2 - 1) * rangeX;
                shapes[i].Top = iniLefttops[i].Y + (float)(random.NextDouble() * 2 - 1) * rangeY;
            }
        }

        /// <summary>
        /// 还原：形状回到打开窗体时的位置
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < shapes.Count; i++)
            {
                shapes[i].Left = iniLefttops[i].X;
                shapes[i].Top = iniLefttops[i].Y;
            }
        }
    }
}

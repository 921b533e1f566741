/*
 * Copies the first selected shape around a circle, with the source itself as the first point.
 * btnOK_Click reads the numeric inputs, derives the circle's center from the source position, then
 * duplicates and places each copy.
 */
using System;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

namespace MiriRen.UI
{
    /// <summary>
    /// 环形阵列：把所选形状复制若干份，沿圆周均匀排列
    /// </summary>
    public partial class FrmCircularArray : Form
    {
        private NetOffice.PowerPointApi.Application app = null;

        public FrmCircularArray()
        {
            InitializeComponent();
            this.app = Addin.app;
        }

        /// <summary>
        /// 生成：所选形状位于圆周的起始角度处，圆心在其中心沿起始角度反方向 半径 处；
        /// 其余 数量-1 个副本按 总角度 均分排列（总角度为 360 时首尾不重合）
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择一个形状");
                return;
            }
            Shape source = selection.ShapeRange[1];

            int count = (int)numCount.Value;
            double radius = (double)numRadius.Value;
            double startAngle = (double)numStartAngle.Value;
            double totalAngle = (double)numTotalAngle.Value;
            // A full 360 divides by count so the last copy does not land on the source, e.g. 8
            // shapes sit 45 apart; a partial arc divides by count-1 so the last copy ends on the
            // arc's end, e.g. 5 shapes over 180 also sit 45 apart.
            double step = totalAngle >= 360 ? totalAngle / count : totalAngle / (count - 1);

            // Angles are measured clockwise on the slide from the positive x axis, so 270 puts
            // the source at the top of the circle.
            double startRad = startAngle * Math.PI / 180;
            // With start 270 the sine is -1, so the center lies radius below the source center.
            double centerX = source.Left + source.Width / 2 - radius * Math.Cos(startRad);
            double centerY = source.Top + source.Height / 2 - radius * Math.Sin(startRad);

            for (int i = 1; i < count; i++)
            {
                double rad = (startAngle + step * i) * Math.PI / 180;
                Shape copy = source.Duplicate()[1];
                // The computed point is the copy's center, so half of its own width and height is
                // subtracted.
                copy.Left = (float)(centerX + radius * Math.Cos(rad)) - copy.Width / 2;
                copy.Top = (float)(centerY + radius * Math.Sin(rad)) - copy.Height / 2;
                // Each copy's rotation adds the same angle step to the source's rotation, taken
                // modulo 360.
                if (cbRotate.Checked)
                    copy.Rotation = (float)((source.Rotation + step * i) % 360);
            }
        }
    }
}

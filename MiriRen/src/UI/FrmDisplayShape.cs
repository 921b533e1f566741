/*
 * Lays a set of PowerPoint shapes out along a sampled path and moves them live whenever the form
 * loads or a value handler fires. The constructor takes parallel lists for the path samples and
 * for each shape's starting position and rotation. Preview walks the shapes in order. For each one
 * it turns the distance along the path into a sample index through IndexOfDistance, then writes
 * Left, Top and Rotation straight onto the shape.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NetOffice.PowerPointApi;

namespace MiriRen.UI
{
    /// <summary>
    /// 沿路径递增步长分布形状的预览窗体：形状随参数变化即时移动，确定后保留，取消由调用方还原
    /// </summary>
    public partial class FrmDisplayShape : Form
    {
        /// <summary>
        /// When true the path is treated as closed, so distances past its end wrap around instead
        /// of sending shapes back to their start.
        /// </summary>
        private bool isClose = false;
        private List<Shape> shapes = null;
        private List<float> distanceList = null;
        private List<PointF> points = null;
        private List<float> slopDegrees = null;
        /// <summary>
        /// Indexed by shape position, like iniRotations; each list needs an entry for every shape
        /// in shapes.
        /// </summary>
        private List<PointF> iniLefttops = null;
        private List<float> iniRotations = null;

        /// <summary>
        /// distanceList、points、slopDegrees 一一对应：路径上每个采样点的累计距离、坐标和方向角
        /// </summary>
        public FrmDisplayShape(NetOffice.PowerPointApi.Application app, bool isClose, List<Shape> shapes,
            List<float> distanceList, List<PointF> points, List<float> slopDegrees,
            List<PointF> iniLefttops, List<float> iniRotations)
        {
            InitializeComponent();
            this.isClose = isClose;
            this.shapes = shapes;
            this.distanceList = distanceList;
            this.points = points;
            this.slopDegrees = slopDegrees;
            this.iniLefttops = iniLefttops;
            this.iniRotations = iniRotations;
        }

        private void FrmDisplayShape_Load(object sender, EventArgs e)
        {
            Preview();
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            Preview();
        }

        /// <summary>
        /// 按 起始距离、步长、步长增量 放置形状：第 i 个形状与第 i+1 个形状之间的距离为 步长 + i × 增量
        /// </summary>
        private void Preview()
        {
            if (distanceList == null || distanceList.Count == 0) return;

            // distanceList is cumulative, so its last entry is the path length.
            float total = distanceList[distanceList.Count - 1];
            float start = (float)numStart.Value;
            float step = (float)numStep.Value;
            float increase = (float)numIncrease.Value;

            if (start > total)
            {
                lblInfo.Text = "起始距离超出路径长度";
                return;
            }
            lblInfo.Text = string.Format("路径长度：{0:F1}", total);

            // Spacing grows by increase at each gap: with start 0, step 10 and increase 2 the
            // shapes land at 0, 10, 22 and 36.
            float distance = start;
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape shape = shapes[i];
                float d = distance;
                // A closed path wraps around; on an open path a shape past the end goes back to
                // where it was.
                if (d > total && isClose && total > 0)
                    d = d % total;
                if (d > total)
                {
                    shape.Left = iniLefttops[i].X;
                    shape.Top = iniLefttops[i].Y;
                    shape.Rotation = iniRotations[i];
                }
                else
                {
                    int index = IndexOfDistance(d);
                    // Centres the shape on the sample point rather than putting its top-left
                    // corner there.
                    shape.Left = points[index].X - shape.Width / 2;
                    shape.Top = points[index].Y - shape.Height / 2;
                    float rotation = cbRotate.Checked ? iniRotations[i] + slopDegrees[index] : iniRotations[i];
                    // Keeps the angle in 0..360, so -30 becomes 330.
                    shape.Rotation = (rotation % 360 + 360) % 360;
                }
                distance += step + increase * i;
            }
        }

        /// <summary>
        /// 累计距离第一次达到 distance 的采样点序号
        /// </summary>
        private int IndexOfDistance(float distance)
        {
            // BinarySearch needs distanceList sorted ascending. A miss returns the complement of
            // the next larger entry, so with [0, 5, 12] a distance of 7 picks index 2. A distance
            // of 20 falls past the end and is clamped to 2.
            int index = distanceList.BinarySearch(distance);
            if (index < 0) index = ~index;
            if (index >= distanceList.Count) index = distanceList.Count - 1;
            return index;
        }
    }
}

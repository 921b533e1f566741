using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiriRen;
using MiriRen.BLL;
using MiriRen.Models;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace WelteRo.Win
{
    /// <summary>
    /// 线条偏移：在矢量形状的一侧或两侧按距离生成平行线条（marks），确定后保留，取消时由调用方删除
    /// </summary>
    public partial class FrmOffsetLine : Form
    {
        /// <summary>
        /// 曲线段的采样步长（贝塞尔参数）
        /// </summary>
        private const float STEP = 0.05f;

        private NetOffice.PowerPointApi.Application app = null;
        private Shape shape = null;

        /// <summary>
        /// 预览中生成的偏移线条
        /// </summary>
        public List<Shape> marks = new List<Shape>();

        public FrmOffsetLine(NetOffice.PowerPointApi.Application app, Shape shape)
        {
            InitializeComponent();
            this.app = app;
            this.shape = shape;
        }

        private void FrmOffsetLine_Load(object sender, EventArgs e)
        {
            Preview();
        }

        private void option_Changed(object sender, EventArgs e)
        {
            Preview();
        }

        /// <summary>
        /// 删除上一次的偏移线条，按当前距离和方向重新生成
        /// </summary>
        private void Preview()
        {
            marks.Delete();
            float distance = (float)numDistance.Value;
            if (distance <= 0)
            {
                lblInfo.Text = "偏移距离必须大于 0";
                return;
            }
            lblInfo.Text = string.Empty;

            // An autoshape is offset from a freeform copy, so the user's shape is not changed.
            Shape center = shape.Type == MsoShapeType.msoAutoShape ? shape.CloneFreeformFrom() : shape;

            // The offset points come from the outline code of PpShapeLineSketch, one segment at a
            // time; a curve segment takes three nodes, so the index skips its control nodes.
            List<PointF> leftPoints = new List<PointF>();
            List<PointF> rightPoints = new List<PointF>();
            int? cLeftsCount = null;
            int? cRightsCount = null;
            for (int i = 1; i < center.Nodes.Count; i++)
            {
                PpShapeLineSketch.LeftRightPoints(center, i, distance, STEP, YHLineJoinStyle.Miter,
                    leftPoints, rightPoints, ref cLeftsCount, ref cRightsCount);
                if (center.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                    i += 2;
            }
            bool closed = Judge.IsShapeClose(center);
            if (center != shape)
                center.Delete();

            Slide slide = app.ActiveWindow.View.Slide as Slide;
            if (rbLeft.Checked || rbBoth.Checked)
                AddMark(slide, leftPoints, closed);
            if (rbRight.Checked || rbBoth.Checked)
                AddMark(slide, rightPoints, closed);
        }

        /// <summary>
        /// 由点列生成折线，线条颜色和粗细与原形状相同；原形状闭合时折线也闭合
        /// </summary>
        private void AddMark(Slide slide, List<PointF> points, bool closed)
        {
            if (points.Count < 2) return;
            FreeformBuilder builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, points[0].X, points[0].Y);
            for (int i = 1; i < points.Count; i++)
            {
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, points[i].X, points[i].Y);
            }
            if (closed)
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, points[0].X, points[0].Y);
            Shape mark = builder.ConvertToShape();
            mark.Fill.Visible = MsoTriState.msoFalse;
            mark.Line.ForeColor.RGB = shape.Line.ForeColor.RGB;
            mark.Line.Weight = shape.Line.Weight;
            marks.Add(mark);
        }
    }
}

/*
 * Draws a spiral on the active PowerPoint slide as a live polyline preview that follows the
 * inputs. Each input change runs Preview, which asks CaculatePoints to recompute the point list,
 * create the freeform on first use and grow or shrink its node count to match, then moves any node
 * that differs from its point. The shape held in targetShape is shared by all these steps. Closing
 * the form deletes it unless the add button has cleared the reference first, which leaves the
 * spiral on the slide.
 */
using Ionic.Zip;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Xml.Linq;
using WelteRo;

namespace MiriRen.UI.ShapePages
{
    public partial class FrmAddLuoxuanxian : Form
    {
        private NetOffice.PowerPointApi.Application app = null;
        private NetOffice.PowerPointApi.Shape targetShape = null;

        /// <summary>
        /// Spiral points in slide coordinates, one per 5 degrees of sweep; rebuilt on every preview
        /// and kept in step with the shape's nodes.
        /// </summary>
        private List<PointF> points = new List<PointF>();

        public FrmAddLuoxuanxian(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();
            this.app = app;
        }

        private void FrmAddLuoxuanxian_Load(object sender, EventArgs e)
        {
            Preview();
        }

        private void Preview()
        {
            CaculatePoints();
            // No slide is shown: CaculatePoints has said so and made no shape.
            if (targetShape == null) return;

            //根据points 的值设置 形状顶点
            int n = Math.Min(points.Count, targetShape.Nodes.Count);
            for (int i = 0; i < n; i++)
            {
                // Shape nodes are 1-based, so point i maps to node i + 1.
                var node = targetShape.Nodes[i + 1].PointF();
                var dx = Math.Abs(node.X - points[i].X);
                var dy = Math.Abs(node.Y - points[i].Y);

                // Only nodes that moved more than 0.01 in either axis are rewritten.
                if (dx > 0.01 || dy > 0.01)
                {
                    targetShape.Nodes.SetPosition(i + 1, points[i].X, points[i].Y);
                }
            }
        }

        /// <summary>
        /// 计算 目标形状的近似顶点
        /// </summary>
        private void CaculatePoints()
        {
            var width = app.ActivePresentation.PageSetup.SlideWidth;
            var height = app.ActivePresentation.PageSetup.SlideHeight;

            //圆心坐标
            var circleX = width / 2;
            var circleY = height / 2;

            //角度范围 计算相应顶点坐标，近似为线段
            var startAngle = (int)numStartDegree.Value;
            var endAngle = (int)numEndDegree.Value;

            // Clockwise adds the sweep offset to the start angle; anticlockwise subtracts it.
            var dirction = rClock.Checked ? 1 : -1;

            var startRadius = numStartRadius.Value;

            decimal step = 0;
            if (rEndRadius.Checked)
            {
                var endRadius = numEndRadius.Value;
                // End-radius mode spreads the radius change evenly over the sweep; numEndDegree's
                // minimum of 5 keeps the divisor above zero.
                step = (endRadius - startRadius) / endAngle;
            }
            else if (rStep.Checked)
            {
                step = numRadiusStep.Value;
            }
            points.Clear();
            // With the defaults (start radius 20, step 0.3, sweep 500) this gives 101 points, the
            // last at radius 20 + 0.3 × 500 = 170. A sweep that is not a multiple of 5 stops at
            // the last multiple below it.
            for (int i = 0; i <= endAngle; i += 5)
            {
                //Angle
                var angle = startAngle + i * dirction;
                var radius = (double)(startRadius + step * i);

                points.Add(YHMath.GetPoint(circleX, circleY, angle, radius));
            }

            //定义目标形状
            if (targetShape == null)
            {
                var slide = app.ActiveWindow.View.Slide as Slide;
                if (slide == null)
                {
                    MessageBox.Show("未找到当前幻灯片对象");
                    return;
                }

                var freeformType = MsoEditingType.msoEditingAuto;

                // The freeform is seeded with only the first two points, and the node-count step
                // below adds the rest; the sweep's minimum of 5 guarantees at least two points.
                var freeform = slide.Shapes.BuildFreeform(freeformType, points[0].X, points[0].Y);
                freeform.AddNodes(MsoSegmentType.msoSegmentLine, freeformType, points[1].X, points[1].Y);

                targetShape = freeform.ConvertToShape();//相比 freeform 有更多的功能点可编辑
            }

            //线段顶点数可能变化
            if (targetShape.Nodes.Count < points.Count)
            {
                AddNodes();
            }
            else if (points.Count < targetShape.Nodes.Count)
            {
                DeleteNodes();
            }
        }

        /// <summary>
        /// 增加目标形状 节点
        /// </summary>
        private void AddNodes()
        {
            int n = targetShape.Nodes.Count;
            for (int i = n; i < points.Count; i++)
            {
                // Inserting at the current node count places each new point after the last
                // existing node, keeping nodes in point order.
                targetShape.Nodes.Insert(i, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, points[i].X, points[i].Y);
            }
        }

        /// <summary>
        /// 删除 目标形状 节点
        /// </summary>
        private void DeleteNodes()
        {
            int n = targetShape.Nodes.Count;
            // Deletes from the end so lower node indices stay valid while the count shrinks.
            for (int i = n; i > points.Count; i--)
            {
                targetShape.Nodes.Delete(i);
            }
        }

        private void FrmAddLuoxuanxian_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (targetShape != null)
            {
                targetShape.Delete();
            }

            //恢复显示ppt，若显示，则恢复
            if (app != null)
            {
                app.Activate();
                app.Visible = MsoTriState.msoTrue;
            }
        }

        private void rStep_CheckedChanged(object sender, EventArgs e)
        {
            // Only switches which radius input is editable. rEndRadius has no handler of its own,
            // so its toggle lands here too.
            numEndRadius.Enabled = !rStep.Checked;
            numRadiusStep.Enabled = rStep.Checked;
        }

        private void num_ValueChanged(object sender, EventArgs e)
        {
            Preview();
        }

        private void numEndDegree_ValueChanged(object sender, EventArgs e)
        {
            Preview();
        }

        private void rAnticlock_CheckedChanged(object sender, EventArgs e)
        {
            // rClock has no handler; checking it unchecks rAnticlock, so either direction change
            // comes through here.
            Preview();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing the reference before Close keeps FormClosing from deleting the shape, so
            // the spiral stays on the slide.
            targetShape = null;
            Close();
        }
    }
}

/*
 * Turns a freeform's node outline into a motion-path string for a PowerPoint animation. Each node
 * is first rotated about the shape's centre by the shape's rotation. Every point is then written
 * relative to the first node, as a fraction of slide width and height, so the path starts at M 0
 * 0.
 */
using System;
using System.Drawing;
using System.Text;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace MiriRen.Common
{
    /// <summary>
    /// 形状与动画数据之间的转换
    /// </summary>
    public static class MyConvert2
    {
        /// <summary>
        /// 把矢量形状的路径（含形状的旋转）转为动作路径动画的路径字符串：
        /// 以第一个节点为起点（M 0 0），坐标为相对幻灯片宽、高的比例，如 "M 0 0 L 0.5 0 C ... E"
        /// </summary>
        /// <param name="shape">矢量形状（自由曲线）</param>
        /// <returns>动作路径字符串</returns>
        public static string ConvertToAnimPath(Shape shape)
        {
            float slideWidth = Addin.app.ActivePresentation.PageSetup.SlideWidth;
            float slideHeight = Addin.app.ActivePresentation.PageSetup.SlideHeight;
            // Node coordinates ignore the rotation, so each node is turned about the shape's centre
            // by Rotation first.
            double angle = shape.Rotation * Math.PI / 180;
            float cx = shape.Left + shape.Width / 2;
            float cy = shape.Top + shape.Height / 2;
            ShapeNodes nodes = shape.Nodes;
            // The array has Count + 1 entries so that its indexes match the 1-based node indexes;
            // points[0] is unused.
            PointF[] points = new PointF[nodes.Count + 1];
            for (int i = 1; i <= nodes.Count; i++)
            {
                PointF p = nodes[i].PointF();
                double dx = p.X - cx, dy = p.Y - cy;
                // This is the standard rotation about (cx, cy). At 90°, a node 10 pt right of the
                // centre (dx 10, dy 0) ends up 10 pt below it, because slide y grows downward.
                points[i] = new PointF((float)(cx + dx * Math.Cos(angle) - dy * Math.Sin(angle)),
                    (float)(cy + dx * Math.Sin(angle) + dy * Math.Cos(angle)));
            }
            StringBuilder path = new StringBuilder("M 0 0");
            // Node 1 is the origin written as M 0 0, so output starts at node 2. A curve writes
            // nodes i to i+2 and then skips past them.
            for (int i = 2; i <= nodes.Count; i++)
            {
                if (nodes[i].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    path.Append(" C");
                    for (int k = i; k <= i + 2; k++)
                    {
                        // For a slide 960 pt wide, a node 480 pt right of the first node is
                        // written as 0.5. ToStr3 keeps at most three decimals and uses a dot.
                        path.Append(" " + ((points[k].X - points[1].X) / slideWidth).ToStr3() + " " + ((points[k].Y - points[1].Y) / slideHeight).ToStr3());
                    }
                    i += 2;
                }
                else
                {
                    path.Append(" L " + ((points[i].X - points[1].X) / slideWidth).ToStr3() + " " + ((points[i].Y - points[1].Y) / slideHeight).ToStr3());
                }
            }
            path.Append(" E");
            return path.ToString();
        }
    }
}

using System.Drawing;
using NetOffice.PowerPointApi;
using WelteRo;

namespace MiriRen
{
    /// <summary>
    /// 形状中两个节点之间的线段
    /// </summary>
    public class PpSegmentLine : SegmentLine, IPpShapeLine
    {
        /// <summary>
        /// 所属的形状
        /// </summary>
        public Shape PpShape { get; set; }
        /// <summary>
        /// 起点的节点索引
        /// </summary>
        public int StartIndex { get; set; }
        /// <summary>
        /// 终点的节点索引
        /// </summary>
        public int EndIndex { get; set; }

        public PpSegmentLine()
        {
        }

        /// <summary>
        /// 由形状的第 index 与 index + 1 个节点构成的线段
        /// </summary>
        public PpSegmentLine(Shape shape, int index)
        {
            PpShape = shape;
            StartIndex = index;
            EndIndex = index + 1;
            StartPoint = shape.Nodes[index].PointF();
            EndPoint = shape.Nodes[index + 1].PointF();
        }

        /// <summary>
        /// 线段上参数 t（0~1）处的点，0 为起点，1 为终点
        /// </summary>
        public PointF Point(double t)
        {
            return new PointF((float)(StartPoint.X + (EndPoint.X - StartPoint.X) * t), (float)(StartPoint.Y + (EndPoint.Y - StartPoint.Y) * t));
        }

        /// <summary>
        /// 取出形状第 index 与 index + 1 个节点的坐标
        /// </summary>
        public static void Points(Shape shape, int index, ref float x1, ref float y1, ref float x2, ref float y2)
        {
            shape.Nodes[index].PointF(ref x1, ref y1);
            shape.Nodes[index + 1].PointF(ref x2, ref y2);
        }
    }
}

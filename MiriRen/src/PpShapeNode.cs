using System.Collections.Generic;
using System.Drawing;

namespace MiriRen
{
    /// <summary>
    /// 形状路径中的一个节点：节点类型与坐标（幻灯片坐标，单位：磅）
    /// </summary>
    public class PpShapeNode
    {
        /// <summary>
        /// 节点类型
        /// </summary>
        public PpSegmentType SegmentType { get; set; }
        /// <summary>
        /// 横坐标
        /// </summary>
        public float X { get; set; }
        /// <summary>
        /// 纵坐标
        /// </summary>
        public float Y { get; set; }
        /// <summary>
        /// 节点的坐标点
        /// </summary>
        public PointF Point
        {
            get { return new PointF(X, Y); }
        }

        public PpShapeNode(PpSegmentType segmentType, float x, float y)
        {
            SegmentType = segmentType;
            X = x;
            Y = y;
        }

        /// <summary>
        /// 查找与指定坐标重合（相距不超过1磅）的节点
        /// </summary>
        /// <param name="nodes">节点列表</param>
        /// <param name="x">横坐标</param>
        /// <param name="y">纵坐标</param>
        /// <param name="catchSelf">是否也捕捉控制点；为 false 时只捕捉路径本身上的节点</param>
        /// <returns>第一个重合节点的下标，没有则为 -1</returns>
        public static int IndexOf(List<PpShapeNode> nodes, float x, float y, bool catchSelf = true)
        {
            for (int i = 0; i < nodes.Count; i++)
            {
                if (!catchSelf && nodes[i].SegmentType == PpSegmentType.Control) continue;
                float dx = nodes[i].X - x;
                float dy = nodes[i].Y - y;
                if (dx * dx + dy * dy <= 1f) return i;
            }
            return -1;
        }
    }
}

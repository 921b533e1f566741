using System.Drawing;

namespace WelteRo
{
    /// <summary>
    /// 线（线段或三次贝塞尔曲线）的基类：起点、终点和长度
    /// </summary>
    public abstract class YHLine
    {
        /// <summary>
        /// 起点
        /// </summary>
        public PointF StartPoint { get; set; }
        /// <summary>
        /// 终点
        /// </summary>
        public PointF EndPoint { get; set; }
        /// <summary>
        /// 线的长度（曲线为弧长）
        /// </summary>
        public abstract double Length { get; }
    }
}

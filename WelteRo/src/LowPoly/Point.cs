namespace WelteRo.LowPoly
{
    /// <summary>
    /// 三角剖分的顶点
    /// </summary>
    public class Point
    {
        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        /// <summary>
        /// 附带的值（剖分只用X、Y）
        /// </summary>
        public double Z { get; }
    }
}

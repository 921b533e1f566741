namespace MiriRen.BLL
{
    /// <summary>
    /// 三次贝塞尔曲线的内插
    /// </summary>
    public static class Bezier
    {
        /// <summary>
        /// 在参数 time（0~1）处把曲线分成两段（de Casteljau 算法）
        /// </summary>
        /// <param name="origpoints">原曲线：起点、控制点1、控制点2、终点的 x,y（8 个数）</param>
        /// <param name="time">分割处的参数</param>
        /// <param name="points">前段的控制点1、控制点2、分割点，后段的控制点1、控制点2 的 x,y（10 个数）</param>
        public static void BezierInsertPoint(float[] origpoints, float time, out float[] points)
        {
            points = new float[10];
            for (int k = 0; k < 2; k++)
            {
                float p0 = origpoints[k], p1 = origpoints[2 + k], p2 = origpoints[4 + k], p3 = origpoints[6 + k];
                float p01 = p0 + (p1 - p0) * time;
                float p12 = p1 + (p2 - p1) * time;
                float p23 = p2 + (p3 - p2) * time;
                float p012 = p01 + (p12 - p01) * time;
                float p123 = p12 + (p23 - p12) * time;
                points[k] = p01;
                points[2 + k] = p012;
                points[4 + k] = p012 + (p123 - p012) * time;
                points[6 + k] = p123;
                points[8 + k] = p23;
            }
        }
    }
}

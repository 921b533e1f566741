namespace MiriRen._03DAL
{
    /// <summary>
    /// No values are set explicitly, so the order gives the numbers: empty is 0 and point is 10.
    /// Inserting a name shifts every later value.
    /// </summary>
    public enum ShowTabPageType
    {
        /// <summary>
        /// 什么也不显示
        /// </summary>
        empty ,
        /// <summary>
        /// 显示效果列表
        /// </summary>
        effect,
        /// <summary>
        /// 显示设置部分
        /// </summary>
        set ,
        /// <summary>
        /// 显示属性部分
        /// </summary>
        property,
        /// <summary>
        /// 显示移动部分
        /// </summary>
        motion,
        /// <summary>
        /// 显示缩放部分
        /// </summary>
        scale,
        /// <summary>
        /// 显示旋转部分
        /// </summary>
        rotation,
        /// <summary>
        /// 显示颜色部分
        /// </summary>
        color,
        /// <summary>
        /// 显示滤镜部分
        /// </summary>
        filter,
        /// <summary>
        /// 显示命令部分
        /// </summary>
        command,
        /// <summary>
        /// 显示顶点部分
        /// </summary>
        point
    }
}

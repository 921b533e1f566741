namespace MiriRen._03DAL
{
    /// <summary>
    /// 动画效果种类
    /// </summary>
    public  enum  AnimEffectKind
    {
        /// <summary>
        /// 进入效果
        /// </summary>
        Enter,
        /// <summary>
        /// 强调效果
        /// </summary>
        Emphasis,
        /// <summary>
        /// 退出效果
        /// </summary>
        Exit,
        /// <summary>
        /// 动作路径
        /// </summary>
        Path,
        /// <summary>
        /// 自定义
        /// </summary>
        Custom
    }
}

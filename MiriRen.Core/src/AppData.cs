using System.Reflection;

namespace MiriRen.Core
{
    /// <summary>
    /// 插件运行时共用的数据
    /// </summary>
    public static class AppData
    {
        /// <summary>
        /// 插件主程序集（MiriRen.dll），在功能区加载时设置；插件的名称和版本取自它
        /// </summary>
        public static Assembly MainAssembly { get; set; }
    }
}

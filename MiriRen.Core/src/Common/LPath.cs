using System;
using System.IO;
using System.Reflection;

namespace MiriRen
{
    /// <summary>
    /// 插件用到的文件夹
    /// </summary>
    public static class LPath
    {
        /// <summary>
        /// 插件所在的文件夹（MiriRen.Core.dll 与插件 MiriRen.dll 放在同一文件夹）。
        /// 取 CodeBase 而不取 Location：程序集被卷影复制（shadow copy）时 Location 是临时文件夹。
        /// </summary>
        public static string AppFolder
        {
            get { return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath); }
        }

        /// <summary>
        /// 插件文件夹下的子文件夹，不存在时先创建
        /// </summary>
        /// <param name="name">相对插件文件夹的路径，如 @"cache\image"</param>
        public static string SubAppFolder(string name)
        {
            // The callers write the name Windows-style; the separator of this system is used so that
            // native code given the path (GDI+ saving or loading an image) finds the folder too.
            string folder = Path.Combine(AppFolder, name.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}

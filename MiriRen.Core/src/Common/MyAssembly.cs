/*
 * Finds the major version of the running PowerPoint by reflection over NetOffice types already
 * loaded in the application domain, and keeps it once found.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace MiriRen
{
    /// <summary>
    /// 宿主程序的信息
    /// </summary>
    public static class MyAssembly
    {
        private static int powerPointVersion = 0;

        /// <summary>
        /// 正在运行的 PowerPoint 的主版本号（2013 为 15，2016 起为 16）；没有找到 PowerPoint 时为 0。
        /// 版本取自 PowerPoint 的 Application.Version（如 "16.0"）。本程序集不引用 NetOffice，
        /// 所以在已加载的程序集中找 NetOffice.PowerPointApi.Application 并通过反射读取。
        /// </summary>
        public static int PowerPointVersion()
        {
            // Only a nonzero result is kept; while no NetOffice assembly or active PowerPoint
            // instance is found, the value stays 0 and each call searches again.
            if (powerPointVersion == 0)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type type = assembly.GetType("NetOffice.PowerPointApi.Application");
                    if (type == null) continue;
                    object app = type.GetMethod("GetActiveInstance", new Type[] { typeof(bool) }).Invoke(null, new object[] { false });
                    if (app == null) break;
                    string version = (string)type.GetProperty("Version").GetValue(app, null);
                    // "16.0" parses to 16.0 and is truncated to 16; the invariant culture keeps
                    // the dot as the decimal separator whatever the user's locale.
                    powerPointVersion = (int)double.Parse(version, CultureInfo.InvariantCulture);
                    break;
                }
            }
            return powerPointVersion;
        }
    }
}

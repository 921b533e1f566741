/*
 * Reads the installed font families once and shares them: CreateInstance builds the single
 * instance under a lock, so concurrent first calls do not read the fonts twice.
 */
using System.Drawing;
using System.Drawing.Text;

namespace MiriRen.Core
{
    /// <summary>
    /// 系统中已安装的字体。读取字体很费时，所以只读一次（插件加载时在新线程中调用 CreateInstance）。
    /// </summary>
    public class FontUtility
    {
        private static FontUtility instance = null;
        private static readonly object locker = new object();

        /// <summary>
        /// 已安装的字体
        /// </summary>
        public FontFamily[] Families { get; private set; }

        private FontUtility()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                // Families is read before the using block disposes the collection.
                this.Families = fonts.Families;
            }
        }

        /// <summary>
        /// 第一次调用时读取已安装的字体，以后返回同一个实例
        /// </summary>
        public static FontUtility CreateInstance()
        {
            lock (locker)
            {
                // Every later caller, on any thread, gets this same instance and its array.
                if (instance == null)
                {
                    instance = new FontUtility();
                }
                return instance;
            }
        }
    }
}

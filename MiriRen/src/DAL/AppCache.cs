/*
 * Process-wide static state shared across the add-in: the favourite font list, selection tracking
 * lists, the last shape's position and size, a marked-shape list, and a clicked-user flag. Callers
 * read and replace these values directly with no locking or checks. FavFontService replaces
 * FavouriteFonts after each save or restore.
 */
using NetOffice.PowerPointApi;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using WelteRo;

namespace MiriRen.DAL
{
    public static class AppCache
    {
        //最近点中的用户（用于通知标签要写的内容）

        /// <summary>
        /// 最近点中的用户（用于通知标签要写的内容）
        /// </summary>
        public static bool ClickedUser { get; set; } = false;

        /// <summary>
        /// Loaded from the fonts file the first time AppCache is used, so a missing file gives an
        /// empty list from the start.
        /// </summary>
        private static List<string> favouriteFonts = FavFontService.Default.GetFavFonts();

        //版本

        /// <summary>
        /// 当前加载的版本
        /// </summary>
        public static string CurrentVersion
        {
            get
            {
                return Addin.addinAssembly.GetName().Version.ToString();
            }
        }

        //最近选择的形状

        /// <summary>
        /// 最近选择的形状
        /// </summary>
        private static List<Shape> lastSelectedShapes = new List<Shape>();

        private static List<Shape> currentSelectedShapes = new List<Shape>();

        /// <summary>
        /// 当前窗口句柄
        /// </summary>
        public static NativeWindow NativeWindow
        {
            get
            {
                // Built anew on each read from the current process's main window handle.
                return NativeWindow.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
            }

        }

        /// <summary>
        /// 最爱字体列表
        /// </summary>
        public static List<string> FavouriteFonts { get => favouriteFonts; set => favouriteFonts = value; }

        /// <summary>
        /// 最近选择的形状
        /// </summary>
        public static List<Shape> LastSelectedShapes { get => lastSelectedShapes; set => lastSelectedShapes = value; }

        public static float lastShapeLeft { get; set; }=0;
        public static float lastShapeTop { get; set; } = 0;
        public static float lastShapeWidth { get; set; } = 0;
        public static float lastShapeHeight { get; set; } = 0;


        public static List<Shape> markList { get; set; } = new List<Shape>();


        public static List<Shape> CurrentSelectedShapes { get => currentSelectedShapes; set => currentSelectedShapes = value; }
    }
}

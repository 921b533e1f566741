/*
 * Holds the settings for a mixed join: a resource width, a width count, whether a fore cover and a
 * back cover are included, spacing, margin and a background color.
 */
using System.Drawing;

namespace MiriRen._03DAL
{
    /// <summary>
    /// 混合拼接相关的参数
    /// </summary>
    public class JoinMixedParams
    {
        /// <summary>
        /// Copies each argument into its property; they all stay writable afterwards.
        /// </summary>
        public JoinMixedParams(int resWidth, int widthNum, bool hasForecover, bool hasBackcover,
            int spacing, int margin, Color backColor)
        {
            _resWidth = resWidth;
            _widthNum = widthNum;
            _hasForeCover = hasForecover;
            _hasBackCover = hasBackcover;
            _spacing = spacing;
            _margin = margin;
            _backColor = backColor;
        }
        public int _resWidth { get; set; }
        public int _widthNum { get; set; }
        public bool _hasForeCover { get; set; }
        public bool _hasBackCover { get; set; }
        public int _margin { get; set; }
        public int _spacing { get; set; }
        public Color _backColor { get; set; }

    }
}

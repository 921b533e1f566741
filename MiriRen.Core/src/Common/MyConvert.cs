using System.Drawing;
using System.Globalization;

namespace MiriRen
{
    /// <summary>
    /// 单位与颜色的换算。
    /// Office 的 RGB 值为 R + G * 256 + B * 65536。
    /// </summary>
    public static class MyConvert
    {
        /// <summary>
        /// 厘米换算为磅（1 英寸 = 2.54 厘米 = 72 磅）
        /// </summary>
        public static double CMtoP(double cm)
        {
            return cm / 2.54 * 72;
        }

        /// <summary>
        /// 磅换算为 EMU（1 磅 = 12700 EMU），取整后的文本，用于 XML 中的线宽
        /// </summary>
        public static string Float2EMU(float point)
        {
            return ((long)System.Math.Round(point * 12700.0)).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 由红、绿、蓝分量得到 Office 的 RGB 值
        /// </summary>
        public static int GetRGB(int r, int g, int b)
        {
            return r + (g << 8) + (b << 16);
        }

        /// <summary>
        /// HTML 颜色（如 #FF0000、#F00、red）换算为 Office 的 RGB 值
        /// </summary>
        public static int HtmlColor2Rgb(string htmlColor)
        {
            return ColorTranslator.ToOle(ColorTranslator.FromHtml(htmlColor));
        }

        /// <summary>
        /// Office 的 RGB 值换算为 HTML 颜色，如 255 → #FF0000
        /// </summary>
        /// <param name="withSharp">是否带前缀 #</param>
        public static string RGB2HTML(int rgb, bool withSharp)
        {
            Color color = ColorTranslator.FromOle(rgb);
            return (withSharp ? "#" : "") + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }
    }
}

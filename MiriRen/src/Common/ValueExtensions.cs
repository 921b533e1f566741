using System.Globalization;
using NetOffice.OfficeApi.Enums;

namespace MiriRen
{
    /// <summary>
    /// 数值与三态值的扩展方法
    /// </summary>
    public static class ValueExtensions
    {
        /// <summary>
        /// 最多保留三位小数的字符串（小数点为“.”），用于动画公式、路径和 SVG 属性，如 0.5 为 "0.5"，1/3 为 "0.333"
        /// </summary>
        public static string ToStr3(this float value)
        {
            return value.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 三态值是否为真
        /// </summary>
        public static bool IsTrue(this MsoTriState state)
        {
            return state == MsoTriState.msoTrue;
        }
    }
}

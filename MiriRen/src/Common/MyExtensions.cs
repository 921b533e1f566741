/*
 * Extensions for parsing numbers and filtering a selection. SelectionVecShapeRange hands each
 * shape from the selection to AddVecShape. Freeforms are always kept, auto shapes and lines only
 * when asked for, and groups are entered recursively only when group items are requested. Other
 * shape types are dropped.
 */
using System.Collections.Generic;
using System.Globalization;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;

namespace MiriRen
{
    /// <summary>
    /// 字符串与选择区的扩展方法
    /// </summary>
    public static class MyExtensions
    {
        /// <summary>
        /// 把数字文本（小数点为“.”，如 SVG 中的坐标）转为 float
        /// </summary>
        public static float ToFloat(this string value)
        {
            // The invariant culture makes "1.5" parse the same way on systems whose decimal
            // separator is a comma. Text that is not a number throws.
            return float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 选择区中的矢量形状（自由曲线总在其中）；选中的是组合中的形状时取组合中选中的形状
        /// </summary>
        /// <param name="selection">选择区</param>
        /// <param name="withAutoShape">是否包含自选图形</param>
        /// <param name="withLine">是否包含直线</param>
        /// <param name="withGroupItems">是否包含选中组合内的矢量形状</param>
        /// <returns>矢量形状，按选择的顺序；没有选中形状时为空列表</returns>
        public static List<Shape> SelectionVecShapeRange(this Selection selection, bool withAutoShape, bool withLine, bool withGroupItems)
        {
            List<Shape> shapes = new List<Shape>();
            foreach (Shape shape in selection.ToShapeListWithChild())
            {
                AddVecShape(shapes, shape, withAutoShape, withLine, withGroupItems);
            }
            return shapes;
        }

        private static void AddVecShape(List<Shape> shapes, Shape shape, bool withAutoShape, bool withLine, bool withGroupItems)
        {
            switch (shape.Type)
            {
                case MsoShapeType.msoFreeform:
                    shapes.Add(shape);
                    break;
                case MsoShapeType.msoAutoShape:
                    if (withAutoShape) shapes.Add(shape);
                    break;
                case MsoShapeType.msoLine:
                    if (withLine) shapes.Add(shape);
                    break;
                // A group itself is never added. With withGroupItems false, its contents are
                // skipped entirely.
                case MsoShapeType.msoGroup:
                    if (withGroupItems)
                    {
                        foreach (Shape item in shape.GroupItems)
                        {
                            AddVecShape(shapes, item, withAutoShape, withLine, withGroupItems);
                        }
                    }
                    break;
            }
        }
    }
}

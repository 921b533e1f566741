/*
 * Returns a new empty list of PowerPoint shapes on each ConvertToShapes call.
 */
using System.Collections.Generic;
using NetOffice.PowerPointApi;
namespace MiriRen.BLL.Svg
{
    public class Group
    {
        public List<Shape> ConvertToShapes()
        {
            List<Shape> shapes = new List<Shape>();
            return shapes;
        }
    }
}

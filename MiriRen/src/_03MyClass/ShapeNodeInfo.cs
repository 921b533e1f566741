/*
 * Holds one shape node's index, X and Y position, segment type and editing type as a plain record.
 */
using System;

namespace MiriRen._03MyClass
{
    public class ShapeNodeInfo
    {
        public int Index { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public NetOffice.OfficeApi.Enums.MsoSegmentType SegmentType { get; set; }
        public NetOffice.OfficeApi.Enums.MsoEditingType EditingType { get; set; }
       
    }
}

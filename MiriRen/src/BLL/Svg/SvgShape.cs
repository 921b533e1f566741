/*
 * Base for SVG elements that keep their source XML element and target PowerPoint slide, and
 * convert themselves into a single shape.
 */
using NetOffice.PowerPointApi;
using System.Xml.Linq;

namespace MiriRen.BLL.Svg
{
    public abstract class SvgShape
    {
        public XElement XmlElement { get; set; }
        public Slide Slide { get; set; }
        public SvgShape(XElement xElement,Slide slide) 
        {
            this.XmlElement = xElement;
            this.Slide = slide;
        }
        public abstract Shape ConvertToShape();
    }
}

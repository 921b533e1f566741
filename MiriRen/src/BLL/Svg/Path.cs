/*
 * Turns an SVG path element into a list of typed segments. The constructor checks that the element
 * is a path and normalises its d attribute text so each command letter and each negative number
 * stands apart. AnalysisSegment then cuts that text at every command letter and builds one
 * PathSegment subclass per piece. Each segment is handed the segment before it, so later
 * coordinate work can chain from one end point to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NetOffice.PowerPointApi;
using System.Xml.Linq;

namespace MiriRen.BLL.Svg
{
    public class Path : SvgShape
    {
        /// <summary>  
        /// Path的描述字符串  
        /// </summary>  
        string pathStr = string.Empty;
        /// <summary>  
        /// 路径段集合  
        /// </summary>  
        List<PathSegment> segments = new List<PathSegment>();
        public Path(XElement xElement, Slide slide) : base(xElement,slide)
        {
            if (xElement.Name.LocalName != "path")
            {
                throw new ArgumentException("传入的节点不是 path 类型的。");
            }
            // Requires a d attribute; pathStr keeps the padded form built below, which
            // AnalysisSegment later reads.
            pathStr = xElement.Attribute("d").Value;

            //由于部分 svg 没有用空格或半角逗号分隔指令，这里先处理 "-" 号  
            pathStr = pathStr.Replace("-", " -").Replace(",", " ");
            //分离指令  
            pathStr = pathStr.Replace("M", " M ").Replace("m", " m ");
            pathStr = pathStr.Replace("L", " L ").Replace("l", " l ");
            pathStr = pathStr.Replace("H", " H ").Replace("h", " h ");
            pathStr = pathStr.Replace("V", " V ").Replace("v", " v ");
            pathStr = pathStr.Replace("C", " C ").Replace("c", " c ");
            pathStr = pathStr.Replace("S", " S ").Replace("s", " s ");
            pathStr = pathStr.Replace("Q", " Q ").Replace("q", " q ");
            pathStr = pathStr.Replace("T", " T ").Replace("t", " t ");
            pathStr = pathStr.Replace("A", " A ").Replace("a", " a ");
            pathStr = pathStr.Replace("Z", " Z ").Replace("z", " z ");
            // Must run after all the replacements, since the split works on the final pathStr
            // text.
            segments = AnalysisSegment();
        }
        /// <summary>  
        /// 分析Path的Segments  
        /// </summary>  
        /// <returns></returns>  
        List<PathSegment> AnalysisSegment()
        {
            List<PathSegment> list = new List<PathSegment>();
            string[] patterns = new string[] { "M", "m", "L", "l", "H", "h", "V", "v", "C", "c", "S", "s", "Q", "q", "T", "t", "A", "a", "Z", "z" };
            // The lookahead splits just before each command letter without consuming it, so every
            // piece after the first starts with its letter; trimming and dropping empty pieces
            // turns " M 10 -5 L 20 30" into "M 10 -5" and "L 20 30".
            string[] segs = Regex.Split(pathStr, "(?=[" + string.Concat(patterns) + "])")
                .Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();

            for (int i = 0; i < segs.Length; i++)
            {
                PathSegment segment=null;
                // The previous segment is the last one added, except that a close segment is
                // passed over in favour of the segment before it, so a command after Z chains from
                // that earlier segment.
                PathSegment prev = list.Count == 0 ? null : (list[list.Count - 1].SegmentType == PathSegmentType.Z ? list[list.Count - 2] : list[list.Count - 1]);
                // Upper and lower case letters go to the same class, and the piece's full text,
                // letter included, becomes its Expression.
                switch (segs[i].Substring(0, 1))
                {
                    case "M":
                    case "m":
                        segment = new PathMove(prev, segs[i]);
                        break;
                    case "L":
                    case "l":
                        segment = new PathLine(prev, segs[i]);
                        break;
                    case "H":
                    case "h":
                        segment = new PathHorizontal(prev, segs[i]);
                        break;
                    case "V":
                    case "v":
                        segment = new PathVertical(prev, segs[i]);
                        break;
                    case "C":
                    case "c":
                        segment = new PathCurve(prev, segs[i]);
                        break;
                    case "S":
                    case "s":
                        segment = new PathSmoothCurve(prev, segs[i]);
                        break;
                    case "Q":
                    case "q":
                        segment = new PathQuadratic(prev, segs[i]);
                        break;
                    case "T":
                    case "t":
                        segment = new PathSmoothQuadratic(prev, segs[i]);
                        break;
                    case "A":
                    case "a":
                        segment = new PathArc(prev, segs[i]);
                        break;
                    case "Z":
                    case "z":
                        segment = new PathClose(prev, segs[i]);
                        break;
                }
                // A piece whose first character is no command letter matches no case and is added
                // as null.
                list.Add(segment);
            }
            return list;
        }

        public override Shape ConvertToShape()
        {
            return null;
        }
    }
}

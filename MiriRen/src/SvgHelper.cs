/*
 * Converts between slide vector shapes and SVG markup in both directions. For export,
 * CreateSvgFile and ExportSVG build an XDocument in the SVG namespace, turn each shape's nodes
 * into path data through GetFreeformPath or GetSvgPath, shift coordinates so the drawing starts
 * near the origin, and save the file. For import, IsSuportedSvgElement filters element names, and
 * SvgElement2Shape dispatches by name to a ConvertToShapeFrom method that adds a shape to the
 * given slide and then calls SetFillAndLine, which layers styles from enclosing groups and from
 * the element. Path import tokenizes the d attribute and walks the tokens with a running current
 * point, building one freeform per subpath and merging several subpaths into one shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NetOffice.PowerPointApi;
using NetOffice.OfficeApi.Enums;
using System.Xml.Linq;
using NetOffice.PowerPointApi.Enums;
using System.Drawing;
using System.Globalization;
using MiriRen.BLL.Svg;
using System.Text.RegularExpressions;
using WelteRo;
using MiriRen.Core;


namespace MiriRen
{
    /// <summary>
    /// Every member is static and the class declares no fields, so calls share nothing but the
    /// slide, shapes and elements passed in.
    /// </summary>
    public class SvgHelper
    {
        /// <summary>
        /// 将PPT形状保存为Svg文件
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="shape"></param>
        public static void CreateSvgFile(string filename, Shape shape)
        {
            // Only lines, freeforms and autoshapes are accepted; any other type, such as a picture
            // or text box, throws before anything is created.
            if (shape.Type != MsoShapeType.msoLine && shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape)
            {
                throw new Exception("请使用矢量形状");
            }
            // A line passes the type check above but returns here, so no file is written for it.
            if (shape.Type == MsoShapeType.msoLine)
            {
                return;
            }

            Shape workShape;
            // An autoshape is read through the shape ConvertToFreeform(false) returns, which is
            // deleted once its path is read if it is not the original; a freeform is read
            // directly.
            if (shape.Type == MsoShapeType.msoAutoShape)
            {
                workShape = shape.ConvertToFreeform( false );
            }
            else
            {
                workShape = shape;
            }
            List<PpSegmentType> typeList = PpXml.MelviniaSegmentTypeList(shape);
            XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", null));
            // Elements are created in the SVG namespace, so the saved root carries it as its
            // default namespace.
            XNamespace ns = "http://www.w3.org/2000/svg";

            XElement svgRoot = new XElement(ns + "svg");
            // The canvas is the shape's size plus 20, truncated to whole units, which matches the
            // 10-unit shift GetFreeformPath adds to every node. For a 100 by 50 shape the svg is
            // 120 by 70, and a node on the shape's top-left corner lands at (10, 10).
            svgRoot.Add(new XAttribute("width", ((int)(workShape.Width + 20)).ToString()));
            svgRoot.Add(new XAttribute("height", ((int)(workShape.Height + 20)).ToString()));
            svgRoot.Add(new XAttribute("version", "1.1"));
            xdoc.Add(svgRoot);

            XElement newShape = new XElement(ns + "path");
            // The exported path always gets this fixed fill and no stroke; the shape's own fill
            // and outline are not read.
            newShape.Add(new XAttribute("fill", "#5993C9"));
            newShape.Add(new XAttribute("stroke", "none"));
            // The path must be taken before the temporary freeform is deleted on the next line;
            // only a shape other than the caller's is deleted.
            string path = GetFreeformPath(workShape);
            if (workShape != shape) workShape.Delete();
            newShape.Add(new XAttribute("d", path));
            svgRoot.Add(newShape);

            // XDocument.Save writes to the given path, replacing any file already there.
            xdoc.Save(filename);
        }

        private static string GetFreeformPath(Shape shape)
        {
            // Unsupported shape types yield an empty string rather than an exception.
            string path = string.Empty;
            if (shape.Type != MsoShapeType.msoLine && shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape)
            {
                return path;
            }

            if (shape.Type == MsoShapeType.msoLine)
            {
                // A line is written as one move and one line segment between the two end points
                // GetMsoLinePoints returns, without the 10-unit shift the node branch applies.
                float[,] pts = shape.GetMsoLinePoints();
                float x1 = pts[0, 0];
                float y1 = pts[0, 1];
                float x2 = pts[1, 0];
                float y2 = pts[1, 1];

                path = string.Format("M {0} {1} L {2} {3}", x1, y1, x2, y2);
                return path;
            }

            if (shape.Type == MsoShapeType.msoAutoShape)
            {
                // The return value of ConvertToFreeform is not kept here; the node reading below
                // works on the same shape object that was passed in.
                shape.ConvertToFreeform( true );
            }

            // Nodes are 1-based in the collection and copied into a 0-based array, each made
            // relative to the shape's left and top plus 10. A node at X 60 on a shape with Left 50
            // is stored as 20.
            float[,] nodePoints = new float[shape.Nodes.Count, 2];
            for (int i = 0; i < shape.Nodes.Count; i++)
            {
                float X = 0, Y = 0;
                shape.Nodes[i + 1].PointF(ref X, ref Y);
                nodePoints[i, 0] = X - shape.Left + 10;
                nodePoints[i, 1] = Y - shape.Top + 10;
            }
            // typeList is read with indexes 1 to Nodes.Count, so entry i describes the node stored
            // at nodePoints[i - 1]; entry 0 is never read.
            List<PpSegmentType> typeList = PpXml.MelviniaSegmentTypeList(shape);
            double cx1 = 0, cy1 = 0, cx2, endX, cy2, endY;
            for (int i = 1; i <= shape.Nodes.Count; i++)
            {
                if (typeList[i] == PpSegmentType.MoveTo)
                {
                    // Each fragment begins with a space, so the returned path also starts with
                    // one.
                    path += string.Format(" M {0} {1}", nodePoints[i - 1, 0], nodePoints[i - 1, 1]);
                }

                if (typeList[i] == PpSegmentType.Line || typeList[i] == PpSegmentType.End)
                {
                    path += string.Format(" L {0} {1}", nodePoints[i - 1, 0], nodePoints[i - 1, 1]);
                }

                if (typeList[i] == PpSegmentType.Close)
                {
                    path += string.Format(" L {0} {1} Z", nodePoints[i - 1, 0], nodePoints[i - 1, 1]);
                }

                // A Control entry starts a cubic curve over three consecutive nodes: this one and
                // the next are the control points and the third is the end point. With i at 3,
                // stored nodes 2, 3 and 4 are used, the jump of two plus the loop step moves i to
                // 6, and the entries of the consumed nodes are never tested.
                if (typeList[i] == PpSegmentType.Control)
                {
                    cx1 = nodePoints[i - 1, 0];
                    cy1 = nodePoints[i - 1, 1];
                    cx2 = nodePoints[i, 0];
                    cy2 = nodePoints[i, 1];
                    endX = nodePoints[i + 1, 0];
                    endY = nodePoints[i + 1, 1];

                    path += string.Format(" C {0} {1} {2} {3} {4} {5}", cx1, cy1, cx2, cy2, endX, endY);
                    i = i + 2;
                }
            }

            return path;

        }

        /// <summary>
        /// The check uses the local name only, so the namespace is ignored, and it is
        /// case-sensitive; "g" and "text" are reported as unsupported.
        /// </summary>
        public static bool IsSuportedSvgElement(XElement element)
        {
            string[] supportedElement = { "rect", "ellipse", "circle", "line", "path", "polygon", "polyline" };
            string localName = element.Name.LocalName;
            if (supportedElement.Contains(localName))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Each supported name returns the shape its converter built, with polygon and polyline
        /// sharing one converter; any other name returns null, and exceptions thrown by a converter
        /// reach the caller.
        /// </summary>
        public static Shape SvgElement2Shape(Slide slide, XElement element)
        {
            Shape theShape = null;
            try
            {
                switch (element.Name.LocalName)
                {
                    case "rect":
                        return ConvertToShapeFromRect(slide, element);
                    case "circle":
                        return ConvertToShapeFromCircle(slide, element);
                    case "ellipse":
                        return ConvertToShapeFromEllipse(slide, element);
                    case "line":
                        return ConvertToShapeFromLine(slide, element);
                    case "path":
                        return ConvertToShapeFromPath(slide, element);
                    case "polygon":
                        return ConvertToShapeFromPoly(slide, element);
                    case "polyline":
                        return ConvertToShapeFromPoly(slide, element);
                    default:
                        break;
                }
                return theShape;
            }
            finally
            {
            }
        }

        public static Shape ConvertToShapeFromRect(Slide slide, XElement element)
        {
            Shape result = null;
            // A rounded rectangle is used only when rx and ry are both present and their text is
            // identical, so "5" and "5.0" fall back to a plain rectangle with no rounding.
            if (element.Attributes("rx").Count() > 0 && element.Attributes("ry").Count() > 0 && element.Attribute("rx").Value == element.Attribute("ry").Value)
            {
                // The shape is created tiny at the origin and then moved and sized from x, y,
                // width and height; any of those that is missing keeps its creation value.
                result = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRoundedRectangle, 0f, 0f, 0.1f, 0.1f);
                SetPositionAndSize(result, element);
                double rx = element.Attribute("rx").Value.ToFloat();
                // The corner adjustment is rx as a fraction of the shorter side. For a 100 by 40
                // rectangle with rx 10 the adjustment is 0.25; when rx reaches or exceeds the
                // shorter side the adjustment stays as created.
                double baseSize = result.Width > result.Height? result.Height : result.Width;
                if(rx < baseSize)
                {
                    result.Adjustments[1] = (float)(rx / baseSize);
                }
            }
            else
            {
                result = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0f, 0f, 1f, 1f);
                SetPositionAndSize( result, element );
            }
            // Styles are applied after sizing in both branches, so group and element colours
            // override the new shape's own formatting.
            SetFillAndLine( result, element );
            return result;
        }

        public static Shape ConvertToShapeFromCircle(Slide slide, XElement element)
        {
            Shape result = null;
            float cx = 0, cy = 0, r = 0;
            if (element.Attributes("cx").Count() > 0)
                cx = MyExtensions.ToFloat(element.Attribute("cx").Value);
            if (element.Attributes("cy").Count() > 0)
                cy = MyExtensions.ToFloat(element.Attribute("cy").Value);
            if (element.Attributes("r").Count() > 0)
                r = MyExtensions.ToFloat(element.Attribute("r").Value);

            // The SVG centre and radius become a bounding box whose top-left is the centre less
            // the radius. With cx 50, cy 40 and r 10 the oval is placed at (40, 30) with size 20
            // by 20; missing attributes count as 0.
            result = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, cx - r, cy - r, r * 2, r * 2);
            SetFillAndLine( result, element );
            return result;
        }
        static Shape ConvertToShapeFromEllipse(Slide slide, XElement element)
        {
            Shape result = null;
            float cx = 0, cy = 0, rx = 0, ry = 0;
            if (element.Attributes("cx").Count() > 0)
                cx = element.Attribute("cx").Value.ToFloat();
            if (element.Attributes("cy").Count() > 0)
                cy = element.Attribute("cy").Value.ToFloat();
            if (element.Attributes("rx").Count() > 0)
                rx = element.Attribute("rx").Value.ToFloat();
            if (element.Attributes("ry").Count() > 0)
                ry = element.Attribute("ry").Value.ToFloat();
            
            // Same box rule as for a circle, with separate horizontal and vertical radii: rx 30
            // and ry 10 around (50, 40) give left 20, top 30 and size 60 by 20.
            result = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, cx - rx, cy - ry, rx * 2, ry * 2);
            SetFillAndLine( result, element );
            return result;
        }
        static Shape ConvertToShapeFromLine(Slide slide, XElement element)
        {
            Shape result = null;
            float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            if (element.Attributes("x1").Count() > 0)
                x1 = element.Attribute("x1").Value.ToFloat();
            if (element.Attributes("y1").Count() > 0)
                y1 = element.Attribute("y1").Value.ToFloat();
            if (element.Attributes("x2").Count() > 0)
                x2 = element.Attribute("x2").Value.ToFloat();
            if (element.Attributes("y2").Count() > 0)
                y2 = element.Attribute("y2").Value.ToFloat();
            
            // Missing end coordinates default to 0. SetFillAndLine starts by hiding the outline,
            // so the line stays invisible unless the element or an enclosing group sets a stroke
            // other than "none".
            result = slide.Shapes.AddLine( x1, y1, x2, y2);
            SetFillAndLine( result, element );
            return result;
        }
        static Shape ConvertToShapeFromPoly(Slide slide, XElement element)
        {
            // The name test ignores case here, unlike the dispatch in SvgElement2Shape.
            if (element.Name.LocalName.ToLower() != "polygon" && element.Name.LocalName.ToLower() != "polyline" )
            {
                throw new Exception("传入的不是多边形节点");
            }
            XAttribute att = element.Attribute("points");
            if(att !=  null)
            {
                FreeformBuilder builder = null;
                Shape result = null;
                float startX = 0, startY = 0, endX = 0, endY = 0;
                string pts = att.Value;
                // Coordinates may be separated by spaces, commas or both, since both are split on
                // and empty entries dropped; "10,20 30,40" gives four tokens. An odd token count
                // throws.
                string[] ps = pts.Split( new char[]{' ', ','} , StringSplitOptions.RemoveEmptyEntries);
                if(ps.Length % 2 != 0)
                {
                    throw new Exception("传入的节点信息不正确"); 
                }
                startX = ps[0].ToFloat();
                startY = ps[1].ToFloat();
                // The first pair starts the freeform and each later pair adds a straight segment;
                // the extra i++ inside the loop makes every iteration consume one x and one y.
                // After the loop endX and endY hold the last pair, which the closing test below
                // compares with the start.
                builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, startX, startY);
                for(int i = 2; i < ps.Length; i++)
                {
                    endX = ps[i].ToFloat() ;
                    i++;
                    endY = ps[i].ToFloat() ;
                    builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, endX, endY);
                }

                result = builder.ConvertToShape();
                // A polygon gets one extra node back to the start unless the last point already
                // lies within 0.5 of the first point. A polyline never gets one.
                if (element.Name.LocalName.ToLower() == "polygon" && (Math.Abs(startX - endX) >= 0.5 || Math.Abs(startY - endY) >= 0.5))
                {
                    result.Nodes.Insert(result.Nodes.Count , MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, startX, startY); 
                }
                // Styles are applied once, after the optional closing node is inserted.
                SetFillAndLine( result, element );
                return result;
            }
            else{
                throw new Exception("传入的节点不包含节点信息"); 
            }
        }

        public static Shape ConvertToShapeFromPath(Slide slide, XElement element)
        {
            FreeformBuilder builder = null;
            Shape result = null;
            // Each finished subpath is converted to its own shape and kept here so the pieces can
            // be merged at the end.
            List<Shape> tempShapes = new List<Shape>();
            //待转换SVG路径字符串
            string svgPath = element.Attribute("d").Value;

            //补齐所有数字，前后边都添加上为ation， 这样可以很好的分割字符串
            svgPath = svgPath.Replace("-", " -").Replace("-.", "-0.");
            // Every command letter is padded with spaces so the split below puts it in its own
            // token: "M10,20L30 40" becomes the tokens M, 10, 20, L, 30 and 40.
            svgPath = svgPath.Replace("M", " M ").Replace("m", " m ");
            svgPath = svgPath.Replace("L", " L ").Replace("l", " l ");
            svgPath = svgPath.Replace("H", " H ").Replace("h", " h ");
            svgPath = svgPath.Replace("V", " V ").Replace("v", " v ");
            svgPath = svgPath.Replace("C", " C ").Replace("c", " c ");
            svgPath = svgPath.Replace("S", " S ").Replace("s", " s ");
            svgPath = svgPath.Replace("Q", " Q ").Replace("q", " q ");
            svgPath = svgPath.Replace("T", " T ").Replace("t", " t ");
            svgPath = svgPath.Replace("A", " A ").Replace("a", " a ");
            svgPath = svgPath.Replace("Z", " Z ").Replace("z", " z ");
            // Only spaces and commas separate tokens; a List is used because the loop below
            // inserts extra tokens into it.
            List<string> headCmds = svgPath.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();

            //遍历整个路径字符串，对于形如"0.xxx0.yyy"的形式都规范化为0.xxx 0.yyy
			string regPattern = @"\.[\d]+\.";
            for (int i = 0; i < headCmds.Count; i++)
            {
                if (Regex.IsMatch(headCmds[i], regPattern))
                {
                    // A token that starts with its dot, such as ".5.5", keeps an empty first part,
                    // so its first number stays ".5".
                    string[] strs = headCmds[i].Split(new char[] { '.' }, StringSplitOptions.None);
                    string cmdStr1 = strs[0] + "." + strs[1];

                    headCmds[i] = cmdStr1;
                    // Each further piece is a fraction and is rebuilt as "0." plus its digits,
                    // inserted right after the token. "0.5.25" splits into "0", "5" and "25", so
                    // the token becomes "0.5" and "0.25" is inserted after it; i then advances by
                    // one so the inserted token is not tested again.
                    for (int j = 2; j < strs.Length; j++)
                    {
                        string cmdStr2 = "0." + strs[j];
                        headCmds.Insert(i + j - 1, cmdStr2);
                    }
                    i = i + strs.Length - 2;
                }
            }

            // x and y hold the point the current command ends at and are copied to currentX and
            // currentY after each command, so relative commands add to the previous end point.
            // startX and startY keep the subpath start for Z, x2 and y2 carry the last second
            // control point into S and T, and lastCmd is the command a bare number repeats.
            string currentCmd = "", lastCmd = "";
            double n = 0;
            float x = 0, y = 0, x1 = 0, x2 = 0, y1 = 0, y2 = 0,
                  currentX = 0, currentY = 0, startX = 0, startY = 0;
            for (int i = 0; i < headCmds.Count; i++)
            {
                currentCmd = headCmds[i];
                // Each command branch reads its parameters, moves i onto its last parameter and
                // breaks. A numeric token with no letter before it falls through to the bottom,
                // where i steps back and lastCmd runs again. In "L 10 20 30 40", L consumes 10 and
                // 20, the next token 30 is numeric, and the L branch then reads 30 and 40.
                while (true) // 用于在需要的时候重复执行一次命令
                {
                    if (currentCmd.ToUpper() == "M")
                    {
                        // A new move first turns the open subpath into a shape and styles it, so
                        // every subpath becomes a separate shape.
                        if (builder != null)
                        {
                            tempShapes.Add(builder.ConvertToShape());
                            builder = null;
                            result = tempShapes[tempShapes.Count - 1];
                            SetFillAndLine(result, element);
                        }
                        
                        x = headCmds[i + 1].ToFloat();
                        y = headCmds[i + 2].ToFloat();
                        // An m that is the first token starts the path and is taken as absolute; a
                        // later m is an offset from the current point.
                        if (i > 1 && currentCmd == "m")
                        {
                            x = x + currentX;
                            y = y + currentY;
                        }
                        builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, x, y);
                        startX = x;
                        startY = y;
                        // Further pairs after a move are lines, relative after "m".
                        lastCmd = currentCmd == "m" ? "l" : "L";
                        i = i + 2;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "L")
                    {
                        // A builder exists only after an M; L, C, S and Q without one still move
                        // the current point but add no segment.
                        x = headCmds[i + 1].ToFloat();
                        y = headCmds[i + 2].ToFloat();
                        if (currentCmd == "l")
                        {
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if(builder != null)
                            builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x,y);
                        lastCmd = currentCmd;
                        i = i + 2;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "H")
                    {
                        x = headCmds[i + 1].ToFloat();
                        if (currentCmd == "h")
                            x = x + currentX;

                        // H keeps the current y, and V below keeps the current x. H, V, T, A and Z
                        // call the builder without checking it, so they need an earlier M.
                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, currentY);
                        lastCmd = currentCmd;
                        i = i + 1;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "V")
                    {
                        y = headCmds[i + 1].ToFloat();
                        if (currentCmd == "v")
                            y = y + currentY;

                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, currentX, y);

                        lastCmd = currentCmd;
                        i = i + 1;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "C")
                    {
                        // C reads all six values; the second control point stays in x2 and y2 so a
                        // following S can reflect it.
                        x1 = headCmds[i + 1].ToFloat();
                        y1 = headCmds[i + 2].ToFloat();
                        x2 = headCmds[i + 3].ToFloat();
                        y2 = headCmds[i + 4].ToFloat();
                        x = headCmds[i + 5].ToFloat();
                        y = headCmds[i + 6].ToFloat();
                        if (currentCmd == "c")
                        {
                            x1 = x1 + currentX;
                            y1 = y1 + currentY;
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if(builder != null)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 6;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "S")
                    {
                        // S takes its first control point as the reflection of the previous second
                        // control point through the current point, or the current point itself
                        // when the previous command was not C or S. After a curve ending at (10,
                        // 10) whose second control was (6, 8), the reflected point is (14, 12).
                        if (lastCmd.ToUpper() != "C" && lastCmd.ToUpper() != "S")
                        {
                            x1 = x;
                            y1 = y;
                        }
                        else
                        {
                            x1 = 2f * x - x2;
                            y1 = 2f * y - y2;
                        }

                        x2 = headCmds[i + 1].ToFloat();
                        y2 = headCmds[i + 2].ToFloat();
                        x = headCmds[i + 3].ToFloat();
                        y = headCmds[i + 4].ToFloat();
                        if (currentCmd == "s")
                        {
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if (builder != null)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 4;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "Q")
                    {
                        x1 = headCmds[i + 1].ToFloat();
                        y1 = headCmds[i + 2].ToFloat();
                        // A quadratic curve is drawn as the same cubic curve, whose control points
                        // lie two thirds of the way from each end to the Q control point. x2 and
                        // y2 keep the Q control point for a following T.
                        x2 = x1;
                        y2 = y1;
                        x = headCmds[i + 3].ToFloat();
                        y = headCmds[i + 4].ToFloat();
                        if (currentCmd == "q")
                        {
                            x1 = x1 + currentX;
                            y1 = y1 + currentY;
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if (builder != null)
                        {
                            // The cubic's first control lies two thirds of the way from the
                            // current point to the Q control, the second two thirds of the way
                            // from the end point to it. From (0, 0) with control (30, 0) to end
                            // (30, 30), the controls are (20, 0) and (30, 10).
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     currentX + (x1 - currentX) * 2f / 3f, currentY + (y1 - currentY) * 2f / 3f, x + (x2 - x) * 2f / 3f, y + (y2 - y) * 2f / 3f, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 4;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "T")
                    {
                        // With no preceding Q or T the implied control point is the current point,
                        // so the quadratic curve reduces to the straight segment added here.
                        if (lastCmd.ToUpper() != "Q" && lastCmd.ToUpper() != "T")
                        {
                            x = MyExtensions.ToFloat(headCmds[i + 1]);
                            y = MyExtensions.ToFloat(headCmds[i + 2]);
                            if (currentCmd == "t")
                            {
                                x = x + currentX;
                                y = y + currentY;
                            }
                            builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, y);
                        }
                        else
                        {
                            // The reflected control point uses x2 and y2 left over from the
                            // previous Q or T, so it is absolute even after "t".
                            x1 = 2f * x - x2;
                            // After a Q ending at (30, 30) with control (30, 0), the reflected
                            // control is (30, 60), and the cubic is then built from it exactly as
                            // in the Q branch.
                            y1 = 2f * y - y2;
                            x2 = x1;
                            y2 = y1;
                            x = MyExtensions.ToFloat(headCmds[i + 1]);
                            y = MyExtensions.ToFloat(headCmds[i + 2]);
                            if (currentCmd == "t")
                            {
                                x = x + currentX;
                                y = y + currentY;
                            }
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     currentX + (x1 - currentX) * 2f / 3f, currentY + (y1 - currentY) * 2f / 3f, x + (x2 - x) * 2f / 3f, y + (y2 - y) * 2f / 3f, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 2;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "A")
                    {
                        // The arc parameters are gathered into one string for PathArc. Gathering
                        // stops at the next command letter or after seven values (five or six when
                        // the fourth value packs the flags), and i is left on the last value
                        // consumed.
                        string arcCmd = currentCmd;
                        for (int j = i + 1; j < headCmds.Count; j++)
                        {
                            string cmdStr = headCmds[j].ToUpper();
                            if ("MmLlHhVvCcSsQqTtAaZz".Contains(cmdStr))
                            {
                                // Stopping at a command letter leaves i one token before it, so
                                // the outer loop's step lands on that letter next.
                                i = i + (j - 1 - i);
                                break;
                            }
                            arcCmd = arcCmd + " " + headCmds[j];
                            // At the fifth value, a fourth token of at most two characters lets
                            // gathering continue; a longer fourth token stops it after five
                            // values.
                            if (j - i == 5 && headCmds[j - 1].Length <= 2)
                            {

                            }
                            else if (j - i == 5)
                            {
                                i = i + 5;
                                break;
                            }
                            else if (j - i == 6 && headCmds[j - 2].Length == 2 || j - i == 7)
                            {
                                i = j;
                                break;
                            }
                        }
                        // PathArc receives the current point and the gathered text and splits the
                        // arc into cubic Bézier curves, each added below as one curve segment.
                        PathArc arc = new PathArc(new PointF(currentX, currentY), arcCmd);
                        List<WelteRo.BezierCurve> arcCurves = arc.CaculateOvalArc();
                        foreach (WelteRo.BezierCurve bc in arcCurves)
                        {
                            x1 = bc.ControlPoint1.X;
                            y1 = bc.ControlPoint1.Y;
                            x2 = bc.ControlPoint2.X;
                            y2 = bc.ControlPoint2.Y;
                            x = bc.EndPoint.X;
                            y = bc.EndPoint.Y;

                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }

                        // The current point is then taken from the arc's end point rather than
                        // from the last curve.
                        x = arc.EndPoint.X;
                        y = arc.EndPoint.Y;
                        lastCmd = currentCmd;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "Z")
                    {
                        // The closing segment is added only when the current point is more than 1
                        // unit from the subpath start in x or y; a path that already ends within
                        // that distance closes without an extra node.
                        if (Math.Abs(startX - currentX) > 1.0f || Math.Abs(startY - currentY) > 1.0f)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, startX, startY);
                        }
                        tempShapes.Add(builder.ConvertToShape());
                        result = tempShapes[tempShapes.Count - 1];
                        builder = null;
                        SetFillAndLine(result, element);
                        // Z leaves the current point at the subpath's start.
                        x = startX;
                        y = startY;
                        break;
                    }
                    else if (!double.TryParse(currentCmd, NumberStyles.Float, CultureInfo.InvariantCulture, out n))
                    {
                        break;
                    }
                    // Stepping i back by one makes the repeated command read this numeric token as
                    // its first parameter.
                    i = i - 1;
                    currentCmd = lastCmd;
                }
                currentX = x;
                currentY = y;
            }

            // A final subpath without a Z is converted here so it is not left as an open builder.
            if (builder != null)
            {
                tempShapes.Add(builder.ConvertToShape());
                builder = null;
                result = tempShapes[tempShapes.Count - 1];
                SetFillAndLine(result, element);
            }
            
            // Styles the last subpath's shape again; when no subpath was built, result is null and
            // SetFillAndLine does nothing.
            SetFillAndLine(result, element);
            // Two or more subpaths are merged through ShapeMethod.MergeShapesByXml. When that
            // returns a shape, the pieces are deleted last to first and the merged shape is
            // returned; when it returns null, the last subpath is returned and the others remain
            // on the slide.
            if(tempShapes.Count >= 2)
            {
                Shape mergedShape = ShapeMethod.MergeShapesByXml(slide, tempShapes);
                if (mergedShape != null)
                {
                    for (int i = tempShapes.Count - 1; i >= 0; i--)
                    {
                        tempShapes[i].Delete();
                    }
                    result = mergedShape;
                }
            }
            float freeX = 0, freeY = 0;
            // Node 2 is moved 0.01 to the right and straight back, so its final position is
            // unchanged; the result must have at least two nodes.
            result.Nodes[2].PointF(ref freeX, ref freeY);
            result.Nodes.SetPosition( 2, freeX + 0.01f, freeY );
            result.Nodes.SetPosition( 2, freeX, freeY );
            return result;
        }

        /// <summary>
        /// Converts path data like ConvertToShapeFromPath with fewer cases: numbers are parsed with
        /// the current culture, run-together decimals are not split, and each M replaces the
        /// builder without converting the previous subpath. The returned shape is the one made by
        /// the last Z, or null when there is none.
        /// </summary>
        public static Shape ConvertToShapeFromPath_backup_1(Slide slide, XElement element)
        {
            FreeformBuilder builder = null;
            Shape result = null;
            
            string svgPath = element.Attribute("d").Value;
            svgPath = svgPath.Replace("-", " -");
            svgPath = svgPath.Replace("M", " M ").Replace("m", " m ");
            svgPath = svgPath.Replace("L", " L ").Replace("l", " l ");
            svgPath = svgPath.Replace("H", " H ").Replace("h", " h ");
            svgPath = svgPath.Replace("V", " V ").Replace("v", " v ");
            svgPath = svgPath.Replace("C", " C ").Replace("c", " c ");
            svgPath = svgPath.Replace("S", " S ").Replace("s", " s ");
            svgPath = svgPath.Replace("Q", " Q ").Replace("q", " q ");
            svgPath = svgPath.Replace("T", " T ").Replace("t", " t ");
            svgPath = svgPath.Replace("A", " A ").Replace("a", " a ");
            svgPath = svgPath.Replace("Z", " Z ").Replace("z", " z ");
            string[] headCmds = svgPath.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);

            string currentCmd = "", lastCmd = "";
            double n = 0;
            float x = 0, y = 0, x1, x2, y1, y2,
                  currentX = 0, currentY = 0;
            for (int i = 0; i < headCmds.Length; i++)
            {
                currentCmd = headCmds[i];
                while (true) // 用于在需要的时候重复执行一次命令
                {
                    if (currentCmd.ToUpper() == "M")
                    {
                        x = (float)Convert.ToDouble(headCmds[i + 1]);
                        y = (float)Convert.ToDouble(headCmds[i + 2]);
                        if (i > 1 && currentCmd == "m")
                        {
                            x = x + currentX;
                            y = y + currentY;
                        }
                        builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, x, y);
                        // lastCmd stays M here, so extra coordinate pairs after a move each start
                        // a new freeform rather than adding lines.
                        lastCmd = currentCmd;
                        i = i + 2;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "L")
                    {
                        x = (float)Convert.ToDouble(headCmds[i + 1]);
                        y = (float)Convert.ToDouble(headCmds[i + 2]);
                        if (currentCmd == "l")
                        {
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if(builder != null)
                            builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x,y);
                        lastCmd = currentCmd;
                        i = i + 2;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "H")
                    {
                        x = (float)Convert.ToDouble(headCmds[i + 1]);
                        if (currentCmd == "h")
                            x = x + currentX;

                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, currentY);
                        lastCmd = currentCmd;
                        i = i + 1;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "V")
                    {
                        y = (float)Convert.ToDouble(headCmds[i + 1]);
                        if (currentCmd == "v")
                            y = y + currentY;

                        builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, y);
                        lastCmd = currentCmd;
                        i = i + 1;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "C")
                    {
                        x1 = (float)Convert.ToDouble(headCmds[i + 1]);
                        y1 = (float)Convert.ToDouble(headCmds[i + 2]);
                        x2 = (float)Convert.ToDouble(headCmds[i + 3]);
                        y2 = (float)Convert.ToDouble(headCmds[i + 4]);
                        x = (float)Convert.ToDouble(headCmds[i + 5]);
                        y = (float)Convert.ToDouble(headCmds[i + 6]);
                        if (currentCmd == "c")
                        {
                            x1 = x1 + currentX;
                            y1 = y1 + currentY;
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if(builder != null)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 6;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "S")
                    {
                        // Here S always takes the current point as its first control point, with
                        // no reflection.
                        x1 = x;
                        y1 = y;
                        x2 = (float)Convert.ToDouble(headCmds[i + 1]);
                        y2 = (float)Convert.ToDouble(headCmds[i + 2]);
                        x = (float)Convert.ToDouble(headCmds[i + 3]);
                        y = (float)Convert.ToDouble(headCmds[i + 4]);
                        if (currentCmd == "s")
                        {
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        if (builder != null)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 4;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "Q")
                    {
                        x1 = (float)Convert.ToDouble(headCmds[i + 1]);
                        y1 = (float)Convert.ToDouble(headCmds[i + 2]);
                        x2 = x1;
                        y2 = y1;
                        x = (float)Convert.ToDouble(headCmds[i + 3]);
                        y = (float)Convert.ToDouble(headCmds[i + 4]);
                        if (currentCmd == "q")
                        {
                            x1 = x1 + currentX;
                            y1 = y1 + currentY;
                            x2 = x2 + currentX;
                            y2 = y2 + currentY;
                            x = x + currentX;
                            y = y + currentY;
                        }
                        // The Q control point is passed as both cubic controls without the
                        // two-thirds conversion.
                        if (builder != null)
                        {
                            builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                                                     x1, y1, x2, y2, x, y);
                        }
                        lastCmd = currentCmd;
                        i = i + 4;
                        break;
                    }
                    else if (currentCmd.ToUpper() == "T")
                    {
                        // T and A read no parameters; their numbers then reach the numeric-token
                        // path and run as repeats of the previous command.
                        break;
                    }
                    else if (currentCmd.ToUpper() == "A")
                    {
                        break;
                    }
                    else if (currentCmd.ToUpper() == "Z")
                    {
                        // Each Z converts the builder and overwrites result, so with several
                        // closed subpaths only the last is returned, though the earlier ones have
                        // already been added to the slide.
                        result = builder.ConvertToShape();
                        SetFillAndLine(result, element);
                        break;
                    }
                    else if (!double.TryParse(currentCmd, out n))
                    {
                        break;
                    }
                    i = i - 1;
                    currentCmd = lastCmd;
                }
                currentX = x;
                currentY = y;
            }
            SetFillAndLine(result, element);
            return result;
        }

        /// <summary>
        /// Styles start from SVG's black fill without an outline, then are applied from the
        /// outermost enclosing group inward, and then from the element itself. An attribute set at
        /// a later step overrides the same attribute from an earlier one, so a nearer group takes
        /// priority over an outer one and the element's own attributes over all groups.
        /// </summary>
        public static void SetFillAndLine(Shape shape, XElement element)
        {
            if (shape != null)
            {
                // Each call resets the fill colour to black and hides the outline first, so colour
                // and outline visibility left by an earlier call do not carry over.
                shape.Fill.ForeColor.RGB = 0;
                shape.Line.Visible = MsoTriState.msoFalse;
                // The walk stops at the first ancestor that is not a "g".
                foreach (XElement parent in element.Ancestors().TakeWhile(g => g.Name.LocalName == "g").Reverse())
                {
                    XAttribute fillAtt = parent.Attribute("fill");                   
                    // A group without a fill leaves the fill as it is; "none" hides it.
                    if (fillAtt != null)
                    {
                        // A group's fill colour is converted whatever its form, while the
                        // element's own fill below is used only when it starts with "#".
                        shape.Fill.Visible = fillAtt.Value.ToLower().Equals("none") ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                        if (shape.Fill.Visible == MsoTriState.msoTrue)
                            shape.Fill.ForeColor.RGB = MyConvert.HtmlColor2Rgb(fillAtt.Value);
                    }

                    XAttribute strokeAtt = parent.Attribute("stroke");
                    if (strokeAtt != null)
                    {
                        shape.Line.Visible = strokeAtt.Value.ToLower().Equals("none") ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                        if (shape.Line.Visible == MsoTriState.msoTrue)
                            shape.Line.ForeColor.RGB = MyConvert.HtmlColor2Rgb(strokeAtt.Value);
                    }
                    XAttribute strokeWidthAtt = parent.Attribute("stroke-width");
                    if (strokeWidthAtt != null)
                    {
                        shape.Line.Weight = strokeWidthAtt.Value.ToFloat();
                    }

                    XAttribute opacityAtt = parent.Attribute("opacity");
                    if (opacityAtt != null)
                    {
                        double opacity = opacityAtt.Value.ToFloat();
                        // Opacity becomes fill transparency: opacity 0.25 gives transparency 0.75.
                        // It changes the fill only, not the outline.
                        shape.Fill.Transparency = 1- (float)opacity;
                    }
                }


                XAttribute fill = element.Attribute("fill");
                if (fill != null)
                {
                    // A fill value that neither is "none" nor starts with "#", such as a colour
                    // name, is ignored and the fill stays as the groups left it; a "#" value that
                    // fails to convert is dropped by the catch, keeping the earlier colour.
                    if (fill.Value.ToLower().Equals("none"))
                        shape.Fill.Visible = MsoTriState.msoFalse;
                    else if (fill.Value.StartsWith("#"))
                    {
                        try
                        {
                            shape.Fill.ForeColor.RGB = MyConvert.HtmlColor2Rgb(fill.Value);
                            // A valid "#" colour also makes the fill visible, undoing a "none"
                            // inherited from a group.
                            shape.Fill.Visible = MsoTriState.msoTrue;
                        }
                        catch { }
                    }
                }


                XAttribute stroke = element.Attribute("stroke");
                // With no stroke attribute on the element, the outline stays as the groups left it;
                // "none" hides it.
                if (stroke != null)
                {
                    shape.Line.Visible = stroke.Value.ToLower().Equals("none") ? MsoTriState.msoFalse : MsoTriState.msoTrue;
                    if (shape.Line.Visible == MsoTriState.msoTrue)
                        shape.Line.ForeColor.RGB = MyConvert.HtmlColor2Rgb(stroke.Value);
                }
                XAttribute strokeWidth = element.Attribute("stroke-width");
                if (strokeWidth != null)
                {
                    shape.Line.Weight = strokeWidth.Value.ToFloat();
                }

                XAttribute opacityAttribute = element.Attribute("opacity");
                if (opacityAttribute != null)
                {
                    double opacity = opacityAttribute.Value.ToFloat();
                    shape.Fill.Transparency = 1 - (float)opacity;
                }
            }
        }

        public static void SetPositionAndSize( Shape shape, XElement ele )
        {
            // Each of x, y, width and height is optional and applied on its own; left and top are
            // set before width and height.
            if (ele.Attributes("x").Count() > 0)
            {
                shape.Left = ele.Attribute("x").Value.ToFloat();
            }
            if (ele.Attributes("y").Count() > 0)
            {
                shape.Top = ele.Attribute("y").Value.ToFloat();
            }
            if (ele.Attributes("width").Count() > 0)
            {
                shape.Width = ele.Attribute("width").Value.ToFloat();
            }
            if (ele.Attributes("height").Count() > 0)
            {
                shape.Height = ele.Attribute("height").Value.ToFloat();
            }
        }




        /// <summary>
        /// 将单个shape或多个合并后的shape保存为多个SVG格式
        /// </summary>
        /// <param name="shapes"></param>
        /// <param name="fileFullname"></param>
        public static void ExportSVG(List<Shape> shapes, string fileFullname, int svgMargin = -1)
        {
            //需要计算转换后的SVG文件的宽度和高度及原点坐标
            float left = 0, top = 0, right, bottom, width, height, offset = 0;
            //SVG需要的边距，被绑定到用户设置项SvgMargin上了
            int margin = svgMargin < 0 ? MiriRen.Core.CustomSettings.Default.SvgMargin : svgMargin;

            //如果形状集合中没有形状，则直接返回
            if (shapes.Count == 0)
            {
                // An empty list returns before any document is built, so no file is written.
                return;
            }

            // A negative svgMargin, as by default, takes the margin from CustomSettings; zero or
            // more is used as given.
            if (shapes.Count == 1)
            {
                // Half the outline weight is added on every side, since a visible outline extends
                // half its width beyond the shape's box. A shape at left 100 with width 50, a
                // weight-4 outline and margin 10 spans 88 to 162, so its svg is 74 wide.
                offset = shapes[0].Line.Visible == MsoTriState.msoTrue ? shapes[0].Line.Weight / 2 : 0;
                left = shapes[0].Left - offset - margin;
                top = shapes[0].Top - offset - margin;
                right = shapes[0].Left + shapes[0].Width + offset + margin;
                bottom = shapes[0].Top + shapes[0].Height + offset + margin;
            }
            else
            {
                // Several shapes give the box that encloses all of them with the same outline
                // allowance, then the margin around it; for one shape this equals the single-shape
                // branch.
                left = shapes.Select(s => s.Left - (s.Line.Visible == MsoTriState.msoTrue ? s.Line.Weight / 2 : 0)).Min() - margin;
                top = shapes.Select(s => s.Top - (s.Line.Visible == MsoTriState.msoTrue ? s.Line.Weight / 2 : 0)).Min() - margin;
                right = shapes.Select(s => s.Left + s.Width + (s.Line.Visible == MsoTriState.msoTrue ? s.Line.Weight / 2 : 0)).Max() + margin;
                bottom = shapes.Select(s => s.Top + s.Height + (s.Line.Visible == MsoTriState.msoTrue ? s.Line.Weight / 2 : 0)).Max() + margin;
            }
            width = right - left;
            height = bottom - top;

            //创建一个XML文档
            XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", null));
            //创建一个命名空间
            XNamespace ns = @"http://www.w3.org/2000/svg";

            //创建svg根节点
            XElement svgRoot = new XElement(ns + "svg");//创建元素
            // Width and height are truncated to whole numbers, so a box 74.6 wide is written as
            // 74.
            svgRoot.Add(new XAttribute("width", ((int)width).ToString()));//增加属性
            svgRoot.Add(new XAttribute("height", ((int)height).ToString()));//增加属性
            svgRoot.Add(new XAttribute("version", "1.1"));
            xdoc.Add(svgRoot);

            //遍历所有形状，生成SVG节点并添加到SVG根节点
            foreach (Shape s in shapes)
            {
                if (s.Type == MsoShapeType.msoFreeform || s.Type == MsoShapeType.msoAutoShape || s.Type == MsoShapeType.msoLine || s.Type == MsoShapeType.msoTextBox)
                {
                    // left and top are passed as the origin, so every coordinate is shifted to
                    // start at the box corner.
                    AppendToSvgElement(left, top, ns, svgRoot, s);
                }
                else if (s.Type == MsoShapeType.msoGroup)
                {
                    List<Shape> members = new List<Shape>();
                    // Only direct members of supported types are exported; each group becomes an
                    // svg g element without attributes, and any other shape type at the top level
                    // is skipped.
                    foreach (Shape s1 in s.GroupItems)
                    {
                        if (s1.Type == MsoShapeType.msoFreeform || s1.Type == MsoShapeType.msoAutoShape
                            || s1.Type == MsoShapeType.msoLine || s1.Type == MsoShapeType.msoTextBox)
                        {
                            members.Add(s1);
                        }
                    }
                    XElement svgGroupNode = new XElement(ns + "g");
                    svgRoot.Add(svgGroupNode);
                    members.ForEach(s1 => { AppendToSvgElement(left, top, ns, svgGroupNode, s1); });
                }
            }

            //保存文档到指定路径
            xdoc.Save(fileFullname);
        }

        private static void AppendToSvgElement(float baseX, float baseY, XNamespace ns, XElement parent, Shape shape)
        {
            // 只对受支持的Shape类型进行转换，省得有其他元素被导出,msoAutoShape,msoFreeform,msoLine
            if (shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape&&
                shape.Type != MsoShapeType.msoLine && shape.Type != MsoShapeType.msoTextBox)
            {
                // Any other type adds nothing to parent.
                return;
            }

            if (shape.Type == MsoShapeType.msoFreeform || shape.Type == MsoShapeType.msoAutoShape)
            {
                List<PpShapeNode> nodes = PpXml.GetShapeNodes(shape);
                // The node coordinates are shifted in place so that baseX and baseY become the svg
                // origin; a node at X 150 with baseX 88 is written at 62.
                nodes.ForEach(n => { n.X -= baseX; n.Y -= baseY; });
                string path = GetSvgPath(nodes);
                XElement newShape = new XElement(ns + "path");
                newShape.Add(new XAttribute("d", path));
                // A hidden fill is written as "none", since in SVG a missing fill means black.
                if (shape.Fill.Visible == MsoTriState.msoTrue)
                {
                    newShape.Add(new XAttribute("fill", MyConvert.RGB2HTML(shape.Fill.ForeColor.RGB , true)));
                }
                else newShape.Add(new XAttribute("fill", "none"));
                // The stroke is written only for a visible outline, with its weight formatted by
                // ToStr3; without a stroke attribute SVG draws no outline.
                if (shape.Line.Visible == MsoTriState.msoTrue)
                {
                    newShape.Add(new XAttribute("stroke", MyConvert.RGB2HTML(shape.Line.ForeColor.RGB, true)));
                    newShape.Add(new XAttribute("stroke-width", shape.Line.Weight.ToStr3()));
                }
                parent.Add(newShape);

            }
            else  if ( shape.Type == MsoShapeType.msoLine)
            {
                float[,] pts = shape.GetMsoLinePoints();
                XElement newShape = new XElement(ns + "line");
                // A line always gets a stroke colour and width, since an svg line without a stroke
                // draws nothing.
                newShape.Add(new XAttribute("x1", pts[0, 0]-baseX));
                newShape.Add(new XAttribute("y1", pts[0, 1]-baseY));
                newShape.Add(new XAttribute("x2", pts[1, 0]-baseX));
                newShape.Add(new XAttribute("y2", pts[1, 1]-baseY));
                newShape.Add(new XAttribute("stroke", MyConvert.RGB2HTML(shape.Line.ForeColor.RGB, true)));
                newShape.Add(new XAttribute("stroke-width", shape.Line.Weight.ToStr3()));
                parent.Add(newShape);
            }
            else if (shape.Type == MsoShapeType.msoTextBox)
            {
                XElement newShape = new XElement(ns + "text");
                // The text x is the box's left edge plus the left inner margin, and y is the box's
                // bottom less both vertical inner margins, used as the svg baseline. All text goes
                // into one text element with the font name and size of the whole text range.
                newShape.Add(new XAttribute("x", shape.Left-baseX + shape.TextFrame.MarginLeft));
                newShape.Add(new XAttribute("y",  shape.Top-baseY + shape.Height - shape.TextFrame.MarginBottom - shape.TextFrame.MarginTop));
                newShape.Add(new XAttribute("font-family", shape.TextFrame.TextRange.Font.Name));
                newShape.Add(new XAttribute("font-size", shape.TextFrame.TextRange.Font.Size));
                newShape.Value = shape.TextFrame.TextRange.Text;

                parent.Add(newShape);
            }
        }

        /// <summary>
        /// 通过Shape的点来重新生成形状路径
        /// </summary>
        /// <param name="pathNodes"></param>
        /// <returns></returns>
        public static string GetSvgPath(List<PpShapeNode> pathNodes)
        {
            StringBuilder sbFullPath = new StringBuilder();
            //初始化参数
            double cx1 = 0, cy1 = 0, cx2, endX, cy2, endY;
            //循环添加点
            for (int i = 0; i < pathNodes.Count; i++)
            {
                //当是头节点时
                if (pathNodes[i].SegmentType == PpSegmentType.MoveTo)
                {
                    // Each node type maps to one command: MoveTo to M, Line and End to L, and
                    // Close to L followed by Z. Node types not handled here are skipped.
                    sbFullPath.AppendFormat("M {0} {1} ", pathNodes[i].X, pathNodes[i].Y);
                    continue;
                }
                //当是线段时
                if (pathNodes[i].SegmentType == PpSegmentType.Line || pathNodes[i].SegmentType == PpSegmentType.End)
                {
                    sbFullPath.AppendFormat("L {0} {1} ", pathNodes[i].X, pathNodes[i].Y);
                    continue;
                }
                // 当是闭合节点时
                if (pathNodes[i].SegmentType == PpSegmentType.Close)
                {
                    sbFullPath.AppendFormat("L {0} {1} Z ", pathNodes[i].X, pathNodes[i].Y);
                    continue;
                }

                // 当是曲线时，调整index索引
                if (pathNodes[i].SegmentType == PpSegmentType.Control)
                {

                    // A Control node starts a cubic curve taking this node and the next as control
                    // points and the one after as the end point, so a Control must be followed by
                    // two more nodes. Nodes 4, 5 and 6 give one C, and i moves to 6.
                    cx1 = pathNodes[i].X;
                    cy1 = pathNodes[i].Y;
                    cx2 = pathNodes[i + 1].X;
                    cy2 = pathNodes[i + 1].Y;
                    endX = pathNodes[i + 2].X;
                    endY = pathNodes[i + 2].Y;

                    sbFullPath.AppendFormat("C {0} {1} {2} {3} {4} {5} ", cx1, cy1, cx2, cy2, endX, endY);
                    i = i + 2;
                    // When the curve's end node is a Close, a Z is added here, since the jump
                    // above means that node is never tested by the Close case.
                    if (pathNodes[i].SegmentType == PpSegmentType.Close)
                        sbFullPath.AppendFormat(" Z");
                    continue;
                }
            }

            // Each command ends with a space, so the string has a trailing space.
            return sbFullPath.ToString();
        }
    }
}

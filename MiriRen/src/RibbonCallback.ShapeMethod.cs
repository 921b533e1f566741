/*
 * Ribbon command handlers that rearrange PowerPoint shapes taken from the active window's
 * selection: stacking, stepped offsets, distribution along a path, placement on path nodes, random
 * scattering inside a boundary, duplicate removal, end-to-start chaining, length reporting and
 * breaking outlines into lines. Most handlers first check for a shape selection and show a message
 * or return otherwise. DistributeIncreasingSteps turns the first selected shape, or its group
 * members, into editable paths. It samples them through GetShapeLineSplitPoint into parallel lists
 * of cumulative distance, point and slope, and hands those lists to a preview dialog.
 * BreakLinesByNodes lets BreakSelectionIntoLines build and select the new lines, then hides,
 * deletes or keeps the originals according to a setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using MiriRen.Core;
using NetOffice.PowerPointApi;
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;
using System.Windows.Forms;
using xy = System.Xml.Linq;
using MiriRen.Enums;
using MiriRen.BLL;
using System.Drawing.Drawing2D;
using WelteRo;
using System.Xml.Linq;

using System.Windows.Forms.VisualStyles;

namespace MiriRen
{
    public partial class RibbonCallback
    {
        /// <summary>
        /// Stacks shapes top to bottom in selection order, leaving the first in place; each later
        /// Top becomes the previous shape's bottom edge. Example: shape 1 at Top 10 with Height 50
        /// puts shape 2 at Top 60. ShapeRange is 1-based, so the loop starts at 2.
        /// </summary>
        public void AlignTopBottom()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择要对齐的对象");
                return;
            }

            ShapeRange shapeRange = selection.ShapeRange;
            // When the selection is inside a group, the selected members are moved rather than the
            // whole group.
            if (selection.HasChildShapeRange)
                shapeRange = selection.ChildShapeRange;

            for (int i = 2; i <= shapeRange.Count; i++)
            {
                shapeRange[i].Top = shapeRange[i - 1].Top + shapeRange[i - 1].Height;
            }
        }

        /// <summary>
        /// Offsets each shape horizontally from the one before it by that shape's width divided by
        /// AlignDivideCount, so shapes overlap in steps. Example: count 2, previous Left 100 and
        /// Width 80 gives Left 140.
        /// </summary>
        public void AlignLeftRightDivid()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择形状对象");
                return;
            }

            int count = CustomSettings.Default.AlignDivideCount;
            List<Shape> shapes = selection.ShapeRange.ToList(1, 0);
            // The loop reads shapes[i - 1] after it has already moved, so the offsets add up along
            // the list.
            for (int i = 1; i < shapes.Count; i++)
            {
                shapes[i].Left = shapes[i - 1].Left + shapes[i - 1].Width / count;
            }
        }

        /// <summary>
        /// Vertical form of AlignLeftRightDivid: each Top becomes the previous Top plus the
        /// previous Height divided by AlignDivideCount. Example: count 4, previous Top 0 and Height
        /// 100 gives Top 25.
        /// </summary>
        public void AlignTopBottomDivid()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择形状对象");
                return;
            }

            int count = CustomSettings.Default.AlignDivideCount;
            List<Shape> shapes = selection.ShapeRange.ToList(1, 0);
            for (int i = 1; i < shapes.Count; i++)
            {
                shapes[i].Top = shapes[i - 1].Top + shapes[i - 1].Height / count;
            }
        }

        /// <summary>
        /// The three Distribute wrappers differ only in the flag and anchor string they pass to
        /// ShapeMethod.UniformlyDistribution; this one passes false with "center".
        /// </summary>
        public void DistributeUniformlyStayRotation()
        {
            ShapeMethod.UniformlyDistribution(false, "center");
        }
        public void DistributeUniformlyAutoRatation()
        {
            ShapeMethod.UniformlyDistribution(true, "center");
        }

        public void DistributeUniformlyLeftTop()
        {
            ShapeMethod.UniformlyDistribution(true, "lefttop");
        }

        #region DistributeAlongLine

        /// <summary>
        /// Lays the second and later selected shapes along the outline of the first. At least three
        /// shapes must be selected, because a count of two or fewer is rejected. The first shape
        /// must be a group, freeform, line or autoshape.
        /// </summary>
        public void DistributeIncreasingSteps()
        {
            Selection selection = App.ActiveWindow.Selection;
            Slide curslide = App.ActiveWindow.View.Slide as Slide;
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count <= 2)
            {
                MessageBox.Show("请选择多个对象，且第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条分布");
                return;
            }
            List<Shape> shapes = new List<Shape>();
            List<Shape> shapesTemp = new List<Shape>();
            // Every shape after the path shape is one to be placed.
            List<Shape> shapesToPlace = selection.ShapeRange.ToList(2, selection.ShapeRange.Count);

            if (selection.ShapeRange[1].Type != MsoShapeType.msoGroup
                && selection.ShapeRange[1].Type != MsoShapeType.msoFreeform
                && selection.ShapeRange[1].Type != MsoShapeType.msoLine
                && selection.ShapeRange[1].Type != MsoShapeType.msoAutoShape)
            {
                MessageBox.Show("要求选择的第一个对象为矢量形状或者一个组合，其他的形状将沿着第一个形状的线条分布");
                return;
            }

            // A group is expanded into its members, and each member must itself be a freeform,
            // line or autoshape.
            if (selection.ShapeRange[1].Type != MsoShapeType.msoGroup)
                shapes.Add(selection.ShapeRange[1]);
            else
                foreach (Shape shp in selection.ShapeRange[1].GroupItems)
                    shapes.Add(shp);

            foreach (Shape shp in shapes)
            {
                if (shp.Type != MsoShapeType.msoFreeform
                    && shp.Type != MsoShapeType.msoLine
                    && shp.Type != MsoShapeType.msoAutoShape)
                {
                    MessageBox.Show("要求组合里的形状全部是矢量形状");
                    return;
                }
            }

            // Turns each path shape into a form whose nodes can be sampled. Replacing a line at
            // the same index keeps the list length, so the loop index stays valid.
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape shp = shapes[i];
                if (shp.Type == MsoShapeType.msoLine)
                {
                    // A straight line is rebuilt as a two-node freeform through its end points.
                    // The copy is recorded in shapesTemp so it can be deleted at the end.
                    float[,] linePoints = shp.GetMsoLinePoints();
                    FreeformBuilder ffbd = curslide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, linePoints[0, 0], linePoints[0, 1]);
                    ffbd.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, linePoints[1, 0], linePoints[1, 1]);
                    Shape shpTemp = ffbd.ConvertToShape();

                    shapesTemp.Add(shpTemp);
                    shapes.RemoveAt(i);
                    shapes.Insert(i, shpTemp);
                }
                else
                {
                    if (shp.Type == MsoShapeType.msoAutoShape)
                    {
                        // Inserting a node after node 1 makes the new node number 2, so deleting
                        // node 2 leaves the node geometry as it was.
                        shp.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0.0f, 0.0f);
                        shp.Nodes.Delete(2);
                    }

                    // Only the first path element of the shape's path XML is checked for close
                    // elements.
                    XElement firstPath = shp.GetShapePathLstXml(true).Elements().Where(ele => ele.Name.LocalName == "path").ToList()[0];
                    int closeCount = firstPath.Elements().Where(c => c.Name.LocalName == "close").Count();
                    // For a closed outline, a copy of the start node is added at the end
                    // whenever the last node is more than 1 unit (squared distance) away from the
                    // first. This makes the sampled path return to its starting point.
                    if (closeCount > 0)
                    {
                        float x = 0, y = 0, xend = 0, yend = 0;
                        // Nodes are 1-based, so Nodes[Count] is the last node.
                        shp.Nodes[1].PointF(ref x, ref y);
                        shp.Nodes[shp.Nodes.Count].PointF(ref xend, ref yend);
                        if (Math.Abs((x - xend) * (x - xend) + (y - yend) * (y - yend)) > 1)
                            shp.Nodes.Insert(shp.Nodes.Count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
                    }
                }
            }

            bool isClose = false;
            // Closure is tested only for a single path shape; the outline of a group is always
            // treated as open.
            if (shapes.Count == 1)
            {
                float xBegin = 0, yBegin = 0, xEnd = 0, yEnd = 0;
                shapes[0].Nodes[1].PointF(ref xBegin, ref yBegin);
                shapes[0].Nodes[shapes[0].Nodes.Count].PointF(ref xEnd, ref yEnd);
                // A path whose end lies within 1 (squared distance) of its start is closed.
                if (Math.Abs((xBegin - xEnd) * (xBegin - xEnd) + (yBegin - yEnd) * (yBegin - yEnd)) < 1)
                    if (Math.Abs((xBegin - xEnd) * (xBegin - xEnd) + (yBegin - yEnd) * (yBegin - yEnd)) < 1)
                        isClose = true;
            }


            // The three lists grow in step: every sample appends one distance, one point and one
            // slope. totalDistance carries on from shape to shape, so distances along a group's
            // second member continue where the first ended.
            List<float> distanceList = new List<float>();
            List<PointF> points = new List<PointF>();
            List<float> slopDegrees = new List<float>();
            float totalDistance = 0;
            foreach (Shape shp in shapes)
            {
                totalDistance = GetShapeLineSplitPoint(shp, totalDistance, distanceList, points, isClose, slopDegrees);
            }

            // Starting positions and rotations are captured in selection order so they can be
            // restored when the dialog is not confirmed.
            List<PointF> iniLefttops = new List<PointF>();
            shapesToPlace.ForEach(s => iniLefttops.Add(new PointF(s.Left, s.Top)));
            List<float> iniRotations = new List<float>();
            shapesToPlace.ForEach(s => iniRotations.Add(s.Rotation));
            MiriRen.UI.FrmDisplayShape frmDispPreview = new UI.FrmDisplayShape(App, isClose, shapesToPlace, distanceList, points, slopDegrees, iniLefttops, iniRotations);
            NativeWindow nativeWin = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
            // Any dialog result other than OK puts each shape back at its captured Left, Top and
            // Rotation.
            if (frmDispPreview.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                frmDispPreview.Close();
            }
            else
            {
                for (int i = 0; i < shapesToPlace.Count; i++)
                {
                    shapesToPlace[i].Left = iniLefttops[i].X;
                    shapesToPlace[i].Top = iniLefttops[i].Y;
                    shapesToPlace[i].Rotation = iniRotations[i];
                }
            }
            // The temporary freeforms made from lines are deleted whatever the dialog result was.
            for (int i = shapesTemp.Count - 1; i >= 0; i--)
            {
                shapesTemp[i].Delete();
            }
        }

        /// <summary>
        /// Samples one shape's outline at about one unit of length per step and appends the samples
        /// to the shared lists. It returns the cumulative distance at its last sample, which the
        /// caller passes back as initialDistance for the next shape. The starting node is recorded
        /// first, with the slope from node 1 to node 2.
        /// </summary>
        private float GetShapeLineSplitPoint(Shape shape, float initialDistance, List<float> distanceList, List<PointF> points, bool isClose, List<float> slopDegrees)
        {
            float x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0, x4 = 0, y4 = 0;
            float xb = 0, yb = 0, xe = xb, ye = yb, xb1 = xb, yb1 = yb, degree = xb;
            float xinc = xb, yinc = yb;
            float distance = initialDistance;
            float segmentLength = 0f;

            shape.Nodes[1].PointF(ref xb1, ref yb1);
            xe = xb1;
            ye = yb1;
            distanceList.Add(initialDistance);
            points.Add(new PointF(xb1, yb1));
            shape.Nodes[2].PointF(ref x1, ref y1);
            slopDegrees.Add((float)YHMath.Degree(x1 - xb1, y1 - yb1));
            // The segment type at sindex + 1 decides how the stretch from node sindex onward is
            // sampled. MoveTo entries produce no samples.
            List<PpSegmentType> sts = shape.MelviniaSegmentTypeList();

            for (int sindex = 1; sindex < shape.Nodes.Count; sindex++)
            {
                if (sts[sindex + 1] == PpSegmentType.MoveTo)
                    continue;
                else if (sts[sindex + 1] == PpSegmentType.Line || sts[sindex + 1] == PpSegmentType.End || sts[sindex + 1] == PpSegmentType.Close)
                {
                    PpSegmentLine.Points(shape, sindex, ref x1, ref y1, ref x2, ref y2);
                    segmentLength = (float)YHMath.Distance(x1, y1, x2, y2);
                    // The step count is the segment length rounded to the nearest integer, and
                    // each step covers an equal share of the segment. Example: (0,0) to (3,4) has
                    // length 5, giving five steps of (0.6, 0.8) and 1 unit each. A segment shorter
                    // than 0.5 gets zero steps and adds no points.
                    float xTemp = (x2 - x1) / ((int)(segmentLength + 0.5f));
                    float yTemp = (y2 - y1) / ((int)(segmentLength + 0.5f));
                    yinc = xinc = (float)Math.Sqrt(xTemp * xTemp + yTemp * yTemp);
                    degree = (float)YHMath.Degree(xTemp, yTemp);
                    xe = x1;
                    ye = y1;
                    // One point is added per step; the last lands on the segment's end.
                    for (int i = 0; i < (int)(segmentLength + 0.5f); i++)
                    {
                        xb = xe + xTemp;
                        yb = ye + yTemp;

                        distanceList.Add(distanceList[distanceList.Count - 1] + xinc);
                        points.Add(new PointF(xb, yb));
                        // xb1 trails two samples behind the new point, so the slope is the chord
                        // across the last two steps. On a segment's first step it carries over
                        // from the previous segment.
                        slopDegrees.Add((float)YHMath.Degree(xb - xb1, yb - yb1));

                        xb1 = xe;
                        yb1 = ye;
                        xe = xb;
                        ye = yb;
                    }

                }
                else if (sts[sindex + 1] == PpSegmentType.Control)
                {
                    PpBezierCurve.Points(shape, sindex, ref x1, ref y1, ref x2, ref y2, ref x3, ref y3, ref x4, ref y4);
                    segmentLength = (float)new BezierCurve(x1, y1, x2, y2, x3, y3, x4, y4).Length;
                    // The parameter step is 1 divided by the curve length rounded to the nearest
                    // integer. Example: length 4 gives t = 0, 0.25, 0.5 and 0.75 plus the explicit
                    // end point. The t = 0 sample repeats the start point and adds zero distance.
                    yinc = 1f / ((int)(segmentLength + 0.5f));

                    xb1 = xe = x1;
                    yb1 = ye = y1;
                    for (float i = 0; i < 1.0f; i += yinc)
                    {
                        xb = (float)BezierCurve.Bezier3(x1, x2, x3, x4, i);
                        yb = (float)BezierCurve.Bezier3(y1, y2, y3, y4, i);

                        xinc = (float)YHMath.Distance(xe, ye, xb, yb);
                        distanceList.Add(distanceList[distanceList.Count - 1] + xinc);
                        points.Add(new PointF(xb, yb));
                        slopDegrees.Add((float)YHMath.Degree(xb - xb1, yb - yb1));

                        xb1 = xe;
                        yb1 = ye;
                        xe = xb;
                        ye = yb;
                    }
                    // The end point is appended separately because the loop stops before t reaches
                    // 1. Its slope runs from the last control point to the end, which is the
                    // curve's end tangent.
                    xinc = (float)YHMath.Distance(xe, ye, x4, y4);
                    distanceList.Add(distanceList[distanceList.Count - 1] + xinc);
                    points.Add(new PointF(x4, y4));
                    slopDegrees.Add((float)YHMath.Degree(x4 - x3, y4 - y3));
                    // A cubic segment takes up two control nodes beyond the current one, and both
                    // are skipped here.
                    sindex += 2;
                }
            }
            return distanceList[distanceList.Count - 1];
        }

        /// <summary>
        /// Centres shapes on the anchor nodes of a path shape. The first freeform, line or
        /// autoshape in selection order is the path, and only shapes selected after it are placed.
        /// Shapes selected before it stay where they are.
        /// </summary>
        public void AlongByNodes()
        {
            Selection sel = App.ActiveWindow.Selection;
            List<Shape> selected = new List<Shape>();
            Shape pathShape = null; List<Shape> otherShapes = new List<Shape>();
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                selected = sel.ShapeRange.ToList(1,0);
            }
            if (selected.Count == 0) return;

            foreach (Shape shp in selected)
            {
                if (shp.Type == MsoShapeType.msoFreeform || shp.Type == MsoShapeType.msoLine
                    || shp.Type == MsoShapeType.msoAutoShape)
                {
                    pathShape = shp; break;
                }
            }
            if (pathShape == null) return;

            int pathShapeIndex = selected.IndexOf(pathShape);
            otherShapes = selected.Skip(pathShapeIndex + 1).ToList();
            if (otherShapes.Count == 0) return;
            // Bezier control handles are filtered out, so only anchor nodes count as targets.
            List<PpShapeNode> pathNodes = pathShape.GetShapeNodes().
                Where(node => node.SegmentType != PpSegmentType.Control).ToList();
            // Extra nodes or extra shapes are left unused. Example: five nodes and three shapes
            // fill only the first three nodes.
            int count = Math.Min(pathNodes.Count, otherShapes.Count);
            for (int i = 0; i < count; i++)
            {
                otherShapes[i].Left = pathNodes[i].X - otherShapes[i].Width / 2;
                otherShapes[i].Top = pathNodes[i].Y - otherShapes[i].Height / 2;
            }
        }

        /// <summary>
        /// Scatters shapes at random inside the last selected shape, which must be a freeform or
        /// autoshape. When only that boundary is selected, every other shape on the current slide
        /// is scattered instead.
        /// </summary>
        public void InnerDistribution()
        {
            Selection sel = App.ActiveWindow.Selection;
            List<Shape> shapes = new List<Shape>();
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                shapes = sel.ShapeRange.ToList(1, 0);
            }
            if (shapes.Count == 0) return;
            Shape boundary = shapes[shapes.Count - 1];
            if (boundary.Type != MsoShapeType.msoFreeform && boundary.Type != MsoShapeType.msoAutoShape)
            {
                MessageBox.Show("错误：【边界形状不是矢量图形】\n" +
                    "请至少选择两个形状\n要求最后一个为矢量形状，\n将其他形状随机分布在最后一个形状的内部");
                return;
            }
            List<Shape> otherShapes = shapes.Take(shapes.Count - 1).ToList();
            if (otherShapes.Count == 0)
            {
                Slide slide = App.ActiveWindow.View.Slide as Slide;
                for (int i = 1; i <= slide.Shapes.Count; i++)
                {
                    if (slide.Shapes[i] != boundary)
                    {
                        otherShapes.Add(slide.Shapes[i]);
                    }
                }
            }

            float width = boundary.Width, height = boundary.Height;
            float xCenter = boundary.Left + boundary.Width / 2, yCenter = boundary.Top + boundary.Height / 2;
            float radius = (float)Math.Sqrt(width * width + height * height) / 2;
            Random rndm = new Random(DateTime.Now.Millisecond);

            // Each pass drops every remaining shape at a random offset from the boundary's centre,
            // within its bounding box. Shapes whose centres fall outside the outline are tried
            // again, and the box shrinks by 10 percent each pass. Example: a 200 by 100 box allows
            // offsets of ±100 and ±50, then ±90 and ±45. Passes stop once all centres are inside
            // or after the eleventh pass, and shapes still outside stay where they last landed.
            int k = 0;
            List<Shape> outside = new List<Shape>();
            do
            {
                k++;
                foreach (Shape shp in otherShapes)
                {
                    float xr = width / 2 * ((float)(rndm.NextDouble()) * 2 - 1);
                    float yr = height / 2 * ((float)(rndm.NextDouble()) * 2 - 1);
                    shp.Left = xCenter + xr - shp.Width / 2;
                    shp.Top = yCenter + yr - shp.Height / 2;
                }
                List<PointF> centers = otherShapes.Select(shp => new PointF(shp.Left + shp.Width / 2,
                    shp.Top + shp.Height / 2)).ToList();
                // isInside is indexed in the same order as otherShapes, because centers is built
                // from that list.
                bool[] isInside = MyMethod.IsPointsInShape(boundary, centers);
                outside.Clear();
                for (int i = otherShapes.Count - 1; i >= 0; i--)
                {
                    if (!isInside[i])
                    {
                        outside.Add(otherShapes[i]);
                    }
                }
                if (k >= 1) otherShapes = outside.ToList();
                width *= 0.9f;
                height *= 0.9f;
            } while (outside.Count > 0 && k <= 10);
        }

        /// <summary>
        /// Chooses the scope for removing duplicates. A shape selection uses the selected shapes, a
        /// slide selection uses every shape on each selected slide, and an empty selection uses the
        /// current slide. Other selection types do nothing.
        /// </summary>
        public void RemoveOverShapes()
        {
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                List<Shape> shapes = sel.ShapeRange.ToList(1, 0);

                RemoveOverShapes(shapes);
            }
            else if (sel.Type == PpSelectionType.ppSelectionSlides)
            {
                foreach (Slide slide in sel.SlideRange)
                {
                    List<Shape> slideshapes = slide.Shapes.ToList(1, 0);
                    RemoveOverShapes(slideshapes);
                }
            }
            else if (sel.Type == PpSelectionType.ppSelectionNone)
            {
                Slide curSlide = App.ActiveWindow.View.Slide as Slide;
                if (curSlide != null)
                {
                    List<Shape> shps = curSlide.Shapes.ToList(1, 0);
                    RemoveOverShapes(shps);
                }
            }
        }

        /// <summary>
        /// Keeps the earliest shape of each set with exactly equal Left, Top, Width and Height and
        /// deletes the later ones from the slide and the list. The inner loop runs backwards, so
        /// RemoveAt never shifts an index it has yet to visit.
        /// </summary>
        private void RemoveOverShapes(List<Shape> shapes)
        {
            for (int i = 0; i < shapes.Count; i++)
            {
                for (int j = shapes.Count - 1; j >= i + 1; j--)
                {
                    if (shapes[j].Left == shapes[i].Left
                        && shapes[j].Top == shapes[i].Top
                        && shapes[j].Width == shapes[i].Width
                        && shapes[j].Height == shapes[i].Height)
                    {
                        shapes[j].Delete();
                        shapes.RemoveAt(j);
                    }
                }
            }
        }

        #endregion

        #region AnisNoise

        /// <summary>
        /// Opens the noise tool modelessly for the current shape selection, owned by the process's
        /// main window.
        /// </summary>
        public void NoisePosition()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择对象");
                return;
            }
            MiriRen.UI.NoiseTool nt = new UI.NoiseTool(selection);
            NativeWindow nativeWin = NativeWindow.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
            nt.Show(nativeWin);
        }

        #endregion

        /// <summary>
        /// Chains the vector shapes in selection order by moving each one so its first node lands
        /// on the previous shape's last node. The previous shape has already moved by then, so the
        /// chain adds up. Example: a previous end at (100, 50) and a start at (20, 30) move the
        /// shape by (80, 20). A single shape is left unmoved.
        /// </summary>
        public void MoveShapeByStartEnd()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                return;
            }
            List<Shape> shapes = selection.ShapeRange.ToList(1,0).
                Where(shp => shp.Type == MsoShapeType.msoLine || shp.Type == MsoShapeType.msoAutoShape
                    || shp.Type == MsoShapeType.msoFreeform).ToList();
            if (shapes.Count==0)
            {
                MessageBox.Show("请选择多个矢量形状");
                return;
            }
            for (int i = 1; i < shapes.Count; i++)
            {
                List<PpShapeNode> nodesPrevious = shapes[i - 1].GetShapeNodes();
                List<PpShapeNode> nodesNext = shapes[i].GetShapeNodes();
                PpShapeNode end = nodesPrevious[nodesPrevious.Count - 1];
                PpShapeNode start = nodesNext[0];
                shapes[i].Left +=  end.X -  start.X;
                shapes[i].Top += end.Y -  start.Y;
            }
        }

        #region CircularArray

        /// <summary>
        /// Opens the circular array form modelessly, owned by the cached host window.
        /// </summary>
        public void CircularArray()
        {
            MiriRen.UI.FrmCircularArray fca = new UI.FrmCircularArray();
            fca.Show(MiriRen.DAL.AppCache.NativeWindow);
        }

        #endregion

        #region Tween

        /// <summary>
        /// Opens the shape tween form modelessly, owned by the cached host window.
        /// </summary>
        public void ShapeTween()
        {
            MiriRen.UI.FrmShapeTween fsp = new UI.FrmShapeTween();
            fsp.Show(MiriRen.DAL.AppCache.NativeWindow);
        }

        #endregion

        /// <summary>
        /// Reports outline lengths of the selected freeforms, lines and autoshapes; other selected
        /// shapes are ignored. One length is shown in a message box. Several are written as name
        /// and length rows into a new 400 by 100 text box at the slide's top-left corner.
        /// </summary>
        public void GetLinesLength()
        {
            Selection selection = App.ActiveWindow.Selection;
            List<Shape> shapes = new List<Shape>();
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                foreach (Shape shp in selection.ShapeRange)
                {
                    if (shp.Type == MsoShapeType.msoFreeform || shp.Type == MsoShapeType.msoLine || shp.Type == MsoShapeType.msoAutoShape)
                    {
                        shapes.Add(shp);
                    }
                }
            }
            if (shapes.Count == 0) return;
            Slide curslide = App.ActiveWindow.View.Slide as Slide;

            // lengths is filled in the same order as shapes, so index i pairs a name with its
            // length.
            List<double> lengths = new List<double>();
            foreach (Shape shp in shapes)
            {
                double length = shp.Line.Length();
                lengths.Add(length);
            }
            if (lengths.Count == 1)
            {
                MessageBox.Show(string.Format("所选形状线条的长度为：{0}", lengths[0]));
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("所选线条长度");
                for (int i = 0; i < shapes.Count; i++)
                {
                    sb.AppendFormat("\n{0}：\t{1}", shapes[i].Name, lengths[i]);
                }
                Shape tb = curslide.Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 400, 100);
                tb.TextFrame.TextRange.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Breaks the selected outlines into separate lines, then handles the originals as
        /// BreaklineBackupOption says: Hide makes them invisible, Delete removes them, and Show or
        /// any other value leaves them. The originals are copied out before breaking because
        /// BreakSelectionIntoLines replaces the selection. Nothing is hidden or deleted when no
        /// line was produced.
        /// </summary>
        public void BreakLinesByNodes()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择形状后进行此操作");
                return;
            }
            ShapeRange shapes = selection.ShapeRange;
            if (selection.HasChildShapeRange)
            {
                shapes = selection.ChildShapeRange;
            }
            List<Shape> shapesBackup = new List<Shape>();
            foreach (Shape sp in shapes)
            {
                shapesBackup.Add(sp);
            }
            if (!BreakSelectionIntoLines()) return;
            switch ((BackupOption)CustomSettings.Default.BreaklineBackupOption)
            {
                case BackupOption.Hide:
                    shapesBackup.ForEach(s => s.Visible = MsoTriState.msoFalse);
                    break;
                case BackupOption.Delete:
                    shapesBackup.Foreach2(s => s.Delete());
                    break;
                case BackupOption.Show:
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds lines from each selected shape, or from the selected members inside a group, and
        /// leaves only the new lines selected. It returns true only when at least one line was
        /// made. A non-shape selection returns false, and any exception is shown in a message box
        /// and also returns false.
        /// </summary>
        private bool BreakSelectionIntoLines()
        {
            try
            {
                Selection selection = App.ActiveWindow.Selection;
                Slide curslide = App.ActiveWindow.View.Slide as Slide;
                if (selection.Type == PpSelectionType.ppSelectionShapes)
                {
                    List<Shape> linesAll = new List<Shape>();
                    ShapeRange shapes = selection.ShapeRange;
                    if (selection.HasChildShapeRange)
                    {
                        shapes = selection.ChildShapeRange;
                    }
                    foreach (Shape shp in shapes)
                    {
                        linesAll.AddRange(MyMethod.GetLinesFromShapeline(curslide, shp));
                    }
                    // Only the generated lines end up selected. Passing msoFalse to Select adds each one
                    // to the selection rather than replacing it.
                    selection.Unselect();
                    foreach (Shape shp in linesAll)
                    {
                        shp.Select(MsoTriState.msoFalse);
                    }
                    return linesAll.Count > 0;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

    }
}

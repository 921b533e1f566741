/*
 * Turns the stroke of a PowerPoint line or path into outline geometry made of new freeform shapes
 * on the slide. ShapeOutline copies the shape into a working freeform, then calls the public
 * LeftRightPoints once per path segment in node order. That method offsets each segment by half
 * the line weight on both sides through the private overloads, trims crossings with CheckSelfCross
 * and CheckAdjacentCross, applies the join style at the corner with the previous segment, and
 * appends the result to a left and a right point chain owned by the caller. ShapeOutline then
 * joins the last segment to the first for closed paths or adds end caps for open ones, and draws
 * either two merged rings or one polygon. The chains, plus two nullable counts holding the size of
 * the latest curve's offset run, are shared between calls, so segments must be fed in order;
 * ConvertLine2Rectangle separately builds a rotated rectangle matching a straight line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using NetOffice.PowerPointApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.OfficeApi.Enums;
using WelteRo;

namespace MiriRen.Models
{
    /// <summary>
    /// Holds no state of its own; all members are static, and the working data passes between them
    /// through the list and ref parameters.
    /// </summary>
    public class PpShapeLineSketch
    {
        /// <summary>
        /// 转换直线为矩形
        /// </summary>
        /// <param name="lineShape"></param>
        /// <returns>返回直线转换成的矩形</returns>
        public static Shape ConvertLine2Rectangle(Shape lineShape)
        {
            // Precondition check: only a shape whose Type is msoLine is accepted, and any other
            // type throws here, before anything is added to the slide.
            if (lineShape.Type != MsoShapeType.msoLine)
            {
                throw new Exception("传入的不是线条类型(MsoShapeType.msoLine)的对象");

            }


            // The rectangle goes into the Shapes collection of the line's parent, so the line must
            // sit directly on a Slide; the as-cast yields null for any other parent. It starts
            // with zero size and is positioned and sized below.
            Shape rectangle = (lineShape.Parent as Slide).Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 0, 0, 0, 0);
            // The outline is hidden so that only the fill is visible; the bar's thickness then
            // comes entirely from Height rather than from a stroke.
            rectangle.Line.Visible = MsoTriState.msoFalse;



            // Rows 0 and 1 of the returned array are read as the start and end point, and columns
            // 0 and 1 as x and y.
            float[,] points = lineShape.GetMsoLinePoints();
            float x1 = points[0, 0];
            float y1 = points[0, 1];
            float x2 = points[1, 0];
            float y2 = points[1, 1];


            float dx = x2 - x1;
            float dy = y2 - y1;
            // Euclidean length of the segment, which becomes the rectangle's width. Example: from
            // (0,0) to (30,40), dx = 30 and dy = 40, so length = sqrt(900 + 1600) = 50.
            float length = (float)Math.Sqrt(dx * dx + dy * dy);

            // Width is the line length and Height is the line weight, so the bar covers the stroke
            // before rotation.
            rectangle.Width = length;
            rectangle.Height = lineShape.Line.Weight;
            // Left and Top centre the unrotated rectangle on the segment's midpoint, so rotating
            // it about its centre lays it along the line. Example: (0,0) to (30,40) with weight 4
            // gives midpoint (15,20), Left = 15 - 25 = -10 and Top = 20 - 2 = 18.
            rectangle.Left = (x1 + x2) / 2 - length / 2;
            rectangle.Top = (y1 + y2) / 2 - rectangle.Height / 2;


            // Horizontal and vertical lines are handled by exact float comparison; the vertical
            // branch also keeps dx = 0 out of the division below.
            if (y1 == y2)
            {
                rectangle.Rotation = 0;
            }
            else if (x1 == x2)
            {
                rectangle.Rotation = 90;
            }
            else
            {
                // Atan of the slope gives an angle between -90 and 90 degrees, which only covers
                // lines pointing rightward, so leftward lines get 180 added. Example: (0,0) to
                // (-10,10) gives k = -1, atan = -45 degrees, and since x2 < x1 the rotation is
                // 135.
                double k = dy / dx;
                double angle = Math.Atan(k);
                // The radian result is turned into degrees because Rotation is set in degrees.
                angle = angle / Math.PI * 180;//将弧度转换为角度
                if (x2 < x1)
                {
                    angle += 180;
                }

                rectangle.Rotation = (float)angle;
            }

            // The original line is left on the slide; only the new rectangle is returned.
            return rectangle;
        }

        /// <summary>
        /// 获取形状的轮廓
        /// </summary>
        /// <param name="shape">原先的形状</param>
        /// <param name="slide">原先的形状所在的幻灯片</param>
        public static List<Shape> ShapeOutline(Shape shape, float STEP, Slide slide)
        {
            // Collects the outline shapes created on the slide; it comes back empty when no
            // segment produced any offset points.
            List<Shape> lsResult = new List<Shape>();

            Shape shapeCenter = null;
            // Autoshapes and freeforms are duplicated so that node edits further down act on a
            // copy, and the copy is moved back onto the original's position. Shapes of any type
            // other than these and msoLine leave shapeCenter null, so callers must pass one of the
            // three.
            if (shape.Type == MsoShapeType.msoAutoShape || shape.Type == MsoShapeType.msoFreeform)
            {
                shapeCenter = shape.Duplicate()[1];
                shapeCenter.Left = shape.Left;
                shapeCenter.Top = shape.Top;
            }
            else if (shape.Type == MsoShapeType.msoLine)
            {
                // A straight line has no editable node path, so it is rebuilt as a two-node
                // freeform through its start and end points, giving it the Nodes collection the
                // rest of the method walks.
                float[,] points = shape.GetMsoLinePoints();
                FreeformBuilder builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, points[0, 0], points[0, 1]);
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, points[1, 0], points[1, 1]);

                shapeCenter = builder.ConvertToShape();
                shapeCenter.Left = shape.Left;
                shapeCenter.Top = shape.Top;
                // PickUp and Apply copy the original line's formatting onto the new freeform,
                // which matters because the weight, join style and cap style read later all come
                // from shapeCenter.
                shape.PickUp();
                shapeCenter.Apply();


            }


            // Offset distance on each side of the path is half the stroke weight. Example: a
            // weight of 6 points puts each side chain 3 points away from the centre path.
            double width = shapeCenter.Line.Weight / 2;
            if (shapeCenter.Type == MsoShapeType.msoAutoShape)
            {
                // Inserts a throwaway node after node 1 and deletes it again, leaving the geometry
                // as it was while subjecting the autoshape to a node edit before its nodes are
                // read.
                shapeCenter.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                shapeCenter.Nodes.Delete(2);
            }
            // Left and right chains of offset points, each in path order from the first node to
            // the last; the open-path polygon later walks the left chain forward and the right
            // chain backward.
            List<PointF> leftPoints = new List<PointF>();
            List<PointF> rightPoints = new List<PointF>();

            // The join style is read once and used at every corner, both inside LeftRightPoints
            // and for the closing corner below.
            YHLineJoinStyle joinStyle = shapeCenter.Line.JoinStyle();
            // These stay null until a curve segment is offset; then they hold the point count of
            // that curve's offset run, which bounds the crossing checks for the following segments
            // and the closing corner.
            int? cLeftsCount = null;
            int? cRightsCount = null;
            // Each pass handles the segment that ends at node i+1. For a curve, nodes i+1 and i+2
            // are its control points and i+3 its end, so adding 2 here plus the loop's own
            // increment moves i to i+3. Example: nodes 1 (start), 2 and 3 (controls), 4 (end) give
            // one pass at i = 1 and the next at i = 4.
            for (int i = 1; i < shapeCenter.Nodes.Count; i++)
            {
                LeftRightPoints(shapeCenter, i, width, STEP, joinStyle, leftPoints, rightPoints, ref cLeftsCount, ref cRightsCount);
                if (shapeCenter.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    i += 2;
                }

            }

            // Every segment was skipped as shorter than one point, so there is nothing to outline.
            if (leftPoints.Count == 0 && rightPoints.Count == 0)
            {
                return new List<Shape>();
            }
            #region
            // For a closed path the last segment must be joined to the first exactly like an
            // interior corner. The four branches below cover each pairing of the last segment's
            // type (node Count) with the first segment's type (node 2).
            if (MiriRen.BLL.Judge.IsShapeClose(shapeCenter))
            {
                //第一段和最后一段，若都直线或者都曲线
                int iNodesCount = shapeCenter.Nodes.Count;
                if (shapeCenter.Nodes[iNodesCount].SegmentType == MsoSegmentType.msoSegmentLine &&
                    shapeCenter.Nodes[2].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    // The last two points of each chain are the offsets of the final segment and
                    // the first two are the offsets of the first segment, so both chains need at
                    // least two points.
                    SegmentLine left1 = new SegmentLine(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1]);
                    SegmentLine left2 = new SegmentLine(leftPoints[0], leftPoints[1]);
                    SegmentLine right1 = new SegmentLine(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1]);
                    SegmentLine right2 = new SegmentLine(rightPoints[0], rightPoints[1]);
                    // Direction is given the final segment and then the first segment, which share
                    // the closing node.
                    int iDirection = YHMath.Direction(shapeCenter.Nodes[iNodesCount - 1].PointF(),
                        shapeCenter.Nodes[iNodesCount].PointF(),
                        shapeCenter.Nodes[iNodesCount].PointF(),
                        shapeCenter.Nodes[2].PointF());
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Bevel:        //斜角                            
                            // With Bevel, only one side is joined: when Direction returns 9 the
                            // right chain's first and last points both move to the crossing of the
                            // right offsets, and when it returns 3 the left chain's do. The other
                            // side keeps its two separate ends.
                            if (iDirection == 9)
                            {
                                PointF pt2 = YHMath.CalculateCrossPoint(right1, right2, true)[0];
                                // The chained assignment puts the crossing at both ends of the
                                // chain, so the ring starts and finishes on the same point.
                                rightPoints[rightPoints.Count - 1] = rightPoints[0] = pt2;
                            }
                            else if (iDirection == 3)
                            {
                                PointF pt1 = YHMath.CalculateCrossPoint(left1, left2, true)[0];
                                leftPoints[leftPoints.Count - 1] = leftPoints[0] = pt1;
                            }
                            break;
                        // With Miter, both chains have their ends moved to the crossing of the
                        // adjoining offset lines, giving a sharp corner on both sides.
                        case YHLineJoinStyle.Miter:   //图钉式                            
                            PointF pt11 = YHMath.CalculateCrossPoint(left1, left2, true)[0];
                            leftPoints[leftPoints.Count - 1] = leftPoints[0] = pt11;

                            PointF pt21 = YHMath.CalculateCrossPoint(right1, right2, true)[0];
                            rightPoints[rightPoints.Count - 1] = rightPoints[0] = pt21;
                            break;
                        case YHLineJoinStyle.Round:     //圆角                       
                            // With Round, one side gets an arc from the last offset line to the
                            // first, appended to the end of its chain, while the other side is
                            // trimmed to the crossing as in Bevel.
                            if (iDirection == 9)
                            {
                                BezierCurve curve2 = YHMath.Arc(left1, left2, width);
                                List<PointF> pts2 = curve2.Points(0.1f);
                                leftPoints.AddRange(pts2);
                                PointF pt22 = YHMath.CalculateCrossPoint(right1, right2, true)[0];
                                rightPoints[rightPoints.Count - 1] = rightPoints[0] = pt22;

                            }
                            else if (iDirection == 3)
                            {
                                PointF pt12 = YHMath.CalculateCrossPoint(left1, left2, true)[0];
                                leftPoints[leftPoints.Count - 1] = leftPoints[0] = pt12;

                                BezierCurve curve1 = YHMath.Arc(right1, right2, width);
                                List<PointF> pts1 = curve1.Points(0.1f);
                                rightPoints.AddRange(pts1);
                            }
                            break;
                        default:
                            break;
                    }

                }
                else if (shapeCenter.Nodes[iNodesCount].SegmentType == MsoSegmentType.msoSegmentLine &&
                    shapeCenter.Nodes[2].SegmentType == MsoSegmentType.msoSegmentCurve)
                {

                    // Offsets of the first curve are computed again here only to learn how many
                    // points its run holds; those counts bound the head region searched by
                    // CheckAdjacentCross.
                    List<PointF> left3 = new List<PointF>();
                    List<PointF> right3 = new List<PointF>();
                    LeftRightPoints(new PpBezierCurve(shapeCenter, 1), width, STEP, out left3, out right3);
                    PointF pt1 = shapeCenter.Nodes[iNodesCount - 1].PointF();
                    PointF pt2 = shapeCenter.Nodes[iNodesCount].PointF();
                    PointF pt3 = shapeCenter.Nodes[1].PointF();
                    PointF pt4 = shapeCenter.Nodes[2].PointF();

                    // For a first segment that is a curve, node 2 is its first control point, so
                    // pt3 to pt4 is the curve's start tangent; pt31 to pt32 and pt33 to pt34 are
                    // that tangent shifted by width to the left and right.
                    PointF pt31 = YHMath.GetPoint(pt3, pt4, pt3, width, "left");
                    PointF pt32 = YHMath.GetPoint(pt3, pt4, pt4, width, "left");

                    PointF pt33 = YHMath.GetPoint(pt3, pt4, pt3, width, "right");
                    PointF pt34 = YHMath.GetPoint(pt3, pt4, pt4, width, "right");

                    SegmentLine left1 = new SegmentLine(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1]);
                    SegmentLine right1 = new SegmentLine(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1]);

                    int iDirection = YHMath.Direction(pt1, pt2,
                        pt3,
                        pt4);
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Bevel:    //斜角    
                            if (iDirection == 9)
                            {
                                // CheckAdjacentCross with a start bound and an end bound looks for
                                // a crossing between the head of the chain, which is the first
                                // curve's run, and the tail, which is the last line's offsets, and
                                // cuts away what lies beyond it.
                                CheckAdjacentCross(rightPoints, right3.Count - 1, rightPoints.Count - 2);
                            }
                            else if (iDirection == 3)
                            {
                                CheckAdjacentCross(leftPoints, left3.Count - 1, leftPoints.Count - 2);
                            }
                            break;
                        case YHLineJoinStyle.Miter:   //图钉式                            
                            if (iDirection == 9)
                            {
                                // The miter point is put at the front of the left chain, so the
                                // closed ring passes from the last line's offset through the
                                // corner into the curve's run.
                                PointF ptCross = YHMath.CalculateCrossPoint(left1, new SegmentLine(pt31, pt32), true)[0];
                                leftPoints.Insert(0, ptCross);
                                CheckAdjacentCross(rightPoints, right3.Count, rightPoints.Count - 2);

                            }
                            else if (iDirection == 3)
                            {
                                CheckAdjacentCross(leftPoints, left3.Count, leftPoints.Count - 2);
                                PointF ptCross = YHMath.CalculateCrossPoint(right1, new SegmentLine(pt33, pt34), true)[0];
                                rightPoints.Insert(0, ptCross);

                            }

                            break;
                        case YHLineJoinStyle.Round:     //圆角    
                            if (iDirection == 9)
                            {
                                // The round join is an arc between the last line's left offset and
                                // the left-shifted start tangent of the first curve, appended to
                                // the end of the left chain.
                                BezierCurve curve1 = YHMath.Arc(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1], pt31, pt32, width);
                                List<PointF> pts1 = curve1.Points(0.1f);
                                leftPoints.AddRange(pts1);
                                CheckAdjacentCross(rightPoints, right3.Count - 1, rightPoints.Count - 2);
                            }
                            else if (iDirection == 3)
                            {
                                CheckAdjacentCross(leftPoints, left3.Count - 1, leftPoints.Count - 2);
                                BezierCurve curve2 = YHMath.Arc(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1], pt33, pt34, width);
                                List<PointF> pts2 = curve2.Points(0.1f);
                                rightPoints.AddRange(pts2);
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (shapeCenter.Nodes[iNodesCount].SegmentType == MsoSegmentType.msoSegmentCurve &&
                    shapeCenter.Nodes[2].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    // Here the first segment is a line and the last is a curve; left1 and right1
                    // hold the first line's two offset points, used as the offset line on the far
                    // side of the corner.
                    List<PointF> left1 = new List<PointF>();
                    List<PointF> right1 = new List<PointF>();
                    LeftRightPoints(new PpSegmentLine(shapeCenter, 1), width, out left1, out right1);
                    List<PointF> left2 = new List<PointF>();
                    List<PointF> right2 = new List<PointF>();
                    LeftRightPoints(new PpBezierCurve(shapeCenter, iNodesCount - 3), width, STEP, out left2, out right2);

                    // Node Count - 1 is the last curve's second control point and node Count is
                    // the closing node, so pt21 to pt22 is the curve's end tangent.
                    PointF pt21 = shapeCenter.Nodes[iNodesCount - 1].PointF();
                    PointF pt22 = shapeCenter.Nodes[iNodesCount].PointF();
                    PointF pt3 = shapeCenter.Nodes[2].PointF();

                    PointF pt211 = YHMath.GetPoint(pt21, pt22, pt21, width, "left");
                    PointF pt221 = YHMath.GetPoint(pt21, pt22, pt22, width, "left");

                    PointF pt212 = YHMath.GetPoint(pt21, pt22, pt21, width, "right");
                    PointF pt222 = YHMath.GetPoint(pt21, pt22, pt22, width, "right");

                    SegmentLine left3 = new SegmentLine(left1[0], left1[1]);
                    SegmentLine right3 = new SegmentLine(right1[0], right1[1]);

                    // Direction compares the last curve's end tangent with the first line, from
                    // the closing node to node 2.
                    int iDirection = YHMath.Direction(pt21, pt22, pt22, pt3);
                    if (iDirection == 9)
                    {
                        switch (joinStyle)
                        {
                            case YHLineJoinStyle.Bevel:      //斜角    
                                break;
                            case YHLineJoinStyle.Miter:   //图钉式
                                PointF ptCross = YHMath.CalculateCrossPoint(left3, new SegmentLine(pt211, pt221), true)[0];
                                // The miter point is added at both ends of the left chain so the
                                // ring closes through it.
                                leftPoints.Add(ptCross);
                                leftPoints.Insert(0, ptCross);
                                break;
                            case YHLineJoinStyle.Round:     //圆角       
                                BezierCurve curve4 = YHMath.Arc(pt211, pt221, left1[0], left1[1], width);
                                List<PointF> pts4 = curve4.Points(0.1f);
                                leftPoints.AddRange(pts4);
                                break;
                            default:
                                break;
                        }
                        // cRightsCount is set because the last segment is a curve; subtracting it
                        // limits the search for a crossing with the chain's head to the last
                        // curve's run at the tail.
                        CheckAdjacentCross(rightPoints, 1, rightPoints.Count - cRightsCount.Value);
                    }
                    else if (iDirection == 3)
                    {
                        CheckAdjacentCross(leftPoints, 1, leftPoints.Count - cLeftsCount.Value);
                        switch (joinStyle)
                        {
                            case YHLineJoinStyle.Bevel:      //斜角    
                                break;
                            case YHLineJoinStyle.Miter:   //图钉式
                                PointF ptCross = YHMath.CalculateCrossPoint(right3, new SegmentLine(pt212, pt222), true)[0];
                                rightPoints.Add(ptCross);
                                rightPoints.Insert(0, ptCross);
                                break;
                            case YHLineJoinStyle.Round:     //圆角       
                                BezierCurve curve3 = YHMath.Arc(pt212, pt222, right1[0], right1[1], width);
                                List<PointF> pts3 = curve3.Points(0.1f);
                                rightPoints.AddRange(pts3);
                                break;
                            default:
                                break;
                        }
                    }

                }
                else if (shapeCenter.Nodes[iNodesCount].SegmentType == MsoSegmentType.msoSegmentCurve &&
                    shapeCenter.Nodes[2].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    // Both ends of the path are curves: left1 and right1 are the last curve's
                    // offset run and left2 and right2 the first curve's, used only for their
                    // counts in the crossing checks below.
                    List<PointF> left1 = new List<PointF>();
                    List<PointF> right1 = new List<PointF>();
                    LeftRightPoints(new PpBezierCurve(shapeCenter, iNodesCount - 3), width, STEP, out left1, out right1);
                    List<PointF> left2 = new List<PointF>();
                    List<PointF> right2 = new List<PointF>();
                    LeftRightPoints(new PpBezierCurve(shapeCenter, 1), width, STEP, out left2, out right2);

                    PointF pt21 = shapeCenter.Nodes[iNodesCount - 1].PointF();
                    PointF pt22 = shapeCenter.Nodes[iNodesCount].PointF();
                    // pt21 to pt22 is the last curve's end tangent and pt22 to pt3 is the first
                    // curve's start tangent, since node 2 is the first curve's first control
                    // point.
                    PointF pt3 = shapeCenter.Nodes[2].PointF();

                    PointF pt211 = YHMath.GetPoint(pt21, pt22, pt21, width, "left");
                    PointF pt221 = YHMath.GetPoint(pt21, pt22, pt22, width, "left");

                    PointF pt231 = YHMath.GetPoint(pt22, pt3, pt22, width, "left");
                    PointF pt241 = YHMath.GetPoint(pt22, pt3, pt3, width, "left");

                    PointF pt212 = YHMath.GetPoint(pt21, pt22, pt21, width, "right");
                    PointF pt222 = YHMath.GetPoint(pt21, pt22, pt22, width, "right");

                    PointF pt232 = YHMath.GetPoint(pt22, pt3, pt22, width, "right");
                    PointF pt242 = YHMath.GetPoint(pt22, pt3, pt3, width, "right");

                    // Direction compares the two tangents meeting at the closing node.
                    int iDirection = YHMath.Direction(pt21, pt22, pt22, pt3);
                    if (iDirection == 9)
                    {
                        switch (joinStyle)
                        {
                            case YHLineJoinStyle.Bevel:      //斜角    
                                break;
                            case YHLineJoinStyle.Miter:   //图钉式
                                PointF ptCross = YHMath.CalculateCrossPoint(new SegmentLine(pt211, pt221), new SegmentLine(pt231, pt241), true)[0];
                                leftPoints.Add(ptCross);
                                leftPoints.Insert(0, ptCross);
                                break;
                            case YHLineJoinStyle.Round:     //圆角  
                                BezierCurve curve4 = YHMath.Arc(pt211, pt221, pt231, pt241, width);
                                List<PointF> pts4 = curve4.Points(0.1f);
                                leftPoints.AddRange(pts4);
                                break;
                            default:
                                break;
                        }
                        // The head bound is the first curve's run minus one and the tail bound
                        // excludes all but the last curve's run, so only the two runs that meet at
                        // the closing corner are checked against each other.
                        CheckAdjacentCross(rightPoints, right2.Count - 1, rightPoints.Count - right1.Count);
                    }
                    else if (iDirection == 3)
                    {
                        CheckAdjacentCross(leftPoints, left2.Count - 1, leftPoints.Count - left1.Count);
                        switch (joinStyle)
                        {
                            case YHLineJoinStyle.Bevel:      //斜角    
                                break;
                            case YHLineJoinStyle.Miter:   //图钉式
                                PointF ptCross = YHMath.CalculateCrossPoint(new SegmentLine(pt212, pt222), new SegmentLine(pt232, pt242), true)[0];
                                rightPoints.Add(ptCross);
                                rightPoints.Insert(0, ptCross);
                                break;
                            case YHLineJoinStyle.Round:     //圆角 
                                BezierCurve curve3 = YHMath.Arc(pt212, pt222, pt232, pt242, width);
                                List<PointF> pts3 = curve3.Points(0.1f);
                                rightPoints.AddRange(pts3);
                                break;
                            default:
                                break;
                        }
                    }

                }
            }
            else
            {
                //------------------------------------------------------    
                YHLineCapStyle capStyle = shapeCenter.Line.CapStyle();
                // An open path gets end caps instead of a closing join; with the flat cap the
                // chain ends stay where the offsets put them.
                if (capStyle == YHLineCapStyle.msoLineCapFlat)//平绰
                {

                }
                else if (capStyle == YHLineCapStyle.msoLineCapSquare)//方头
                {
                    PointF ptLeft1;
                    PointF ptRight1;




                    // The segment from leftPoints[0] to rightPoints[0] spans the stroke at the
                    // start; offsetting both its ends by width to that segment's right pushes them
                    // out past the start, forming a square cap.
                    ptLeft1 = YHMath.GetPoint(leftPoints[0], rightPoints[0], leftPoints[0], width, "right");
                    ptRight1 = YHMath.GetPoint(leftPoints[0], rightPoints[0], rightPoints[0], width, "right");
                    // Both cap points go onto the left chain: the inserts leave ptRight1 first and
                    // ptLeft1 second, so when the outline closes from rightPoints[0] back to
                    // leftPoints[0] it travels around the cap.
                    leftPoints.Insert(0, ptLeft1);
                    leftPoints.Insert(0, ptRight1);


                    PointF ptLeft3;
                    PointF ptRight3;




                    // The same construction at the far end, offset to the "left" of the spanning
                    // segment so the cap extends beyond the path's end; both points are appended
                    // to the left chain in the order that meets the reversed right chain.
                    ptLeft3 = YHMath.GetPoint(leftPoints[leftPoints.Count - 1], rightPoints[rightPoints.Count - 1], leftPoints[leftPoints.Count - 1], width, "left");
                    ptRight3 = YHMath.GetPoint(leftPoints[leftPoints.Count - 1], rightPoints[rightPoints.Count - 1], rightPoints[rightPoints.Count - 1], width, "left");


                    leftPoints.Add(ptLeft3);
                    leftPoints.Add(ptRight3);


                }
                else if (capStyle == YHLineCapStyle.msoLineCapRound)//圆头
                {
                    //以第一段为中心轴对称的中心点
                    PointF pt1 = YHMath.GetPoint(shapeCenter.Nodes[1].PointF(), leftPoints[0], shapeCenter.Nodes[1].PointF(), width, "left");
                    //从第一段为中心轴对称的中心点获取的对称切点
                    PointF ptControl1 = YHMath.GetPoint(pt1, shapeCenter.Nodes[1].PointF(), pt1, width * (0.552), "left");

                    //形状线条左侧第一段顶点所对的对称切点
                    PointF leftControl1 = YHMath.GetPoint(rightPoints[0], leftPoints[0], leftPoints[0], width * (0.552), "left");
                    //形状线条右侧第一段顶点所对的对称切点
                    PointF rightControl1 = YHMath.GetPoint(rightPoints[0], leftPoints[0], rightPoints[0], width * (0.552), "left");
                    // Mirroring ptControl1 about the tip pt1 gives the opposite handle at the tip,
                    // so the two cap curves meet there without a kink.
                    PointF rightControl2 = YHMath.MirrorPoint(ptControl1, pt1);

                    // The start cap is made of two cubic Béziers through the tip pt1, sampled into
                    // points: this one runs from the tip to the left chain's start.
                    BezierCurve curve1 = new BezierCurve(pt1, ptControl1, leftControl1, leftPoints[0]);
                    List<PointF> pts1 = curve1.Points(0.1f);
                    // Inserting the tip-to-left curve first and the right-to-tip curve in front of
                    // it leaves the left chain beginning at the right start, passing round the
                    // tip, and then continuing along the left offsets.
                    leftPoints.InsertRange(0, pts1);



                    BezierCurve curve2 = new BezierCurve(rightPoints[0], rightControl1, rightControl2, pt1);
                    List<PointF> pts2 = curve2.Points(0.1f);
                    // This curve is also prepended to the left chain rather than the right one,
                    // because in the open-path polygon the right chain's first point connects
                    // straight to the left chain's first point.
                    leftPoints.InsertRange(0, pts2);


                    //以第一段为中心轴对称的中心点
                    PointF pt3 = YHMath.GetPoint(leftPoints[leftPoints.Count - 1], shapeCenter.Nodes[shapeCenter.Nodes.Count].PointF(), shapeCenter.Nodes[shapeCenter.Nodes.Count].PointF(), width, "left");
                    //从第一段为中心轴对称的中心点获取的对称切点
                    PointF ptControl3 = YHMath.GetPoint(leftPoints[leftPoints.Count - 1], rightPoints[rightPoints.Count - 1], leftPoints[leftPoints.Count - 1], width * (0.552), "left");

                    //形状线条左侧第一段顶点所对的对称切点
                    PointF leftControl3 = YHMath.GetPoint(shapeCenter.Nodes[shapeCenter.Nodes.Count].PointF(), pt3, pt3, width * (0.552), "left");
                    //形状线条右侧第一段顶点所对的对称切点
                    PointF rightControl3 = YHMath.GetPoint(leftPoints[leftPoints.Count - 1], rightPoints[rightPoints.Count - 1], rightPoints[rightPoints.Count - 1], width * (0.552), "left");
                    // Mirroring leftControl3 about the end tip pt3 gives the handle on the other
                    // side of the tip, keeping the end cap smooth where its two curves meet.
                    PointF rightControl4 = YHMath.MirrorPoint(leftControl3, pt3);

                    // The end cap is sampled at 0.2 rather than 0.1, so it has fewer points than
                    // the start cap; both curves are appended to the left chain, running from the
                    // left end round the tip to the right end.
                    BezierCurve curve3 = new BezierCurve(leftPoints[leftPoints.Count - 1], ptControl3, leftControl3, pt3);
                    List<PointF> pts3 = curve3.Points(0.2f);
                    leftPoints.AddRange(pts3);



                    BezierCurve curve4 = new BezierCurve(pt3, rightControl4, rightControl3, rightPoints[rightPoints.Count - 1]);
                    List<PointF> pts4 = curve4.Points(0.2f);
                    leftPoints.AddRange(pts4);



                }
            }
            // Drops every point lying within 0.1 of its predecessor in both x and y, which removes
            // the repeated corner points the join code produces. Walking backward means RemoveAt
            // never shifts an index that is still to be visited.
            new List<List<PointF>> { leftPoints, rightPoints }.ForEach(ps =>
            {
                for (int i = ps.Count - 1; i > 0; i--)
                {
                    PointF ptA = ps[i];
                    PointF ptB = ps[i - 1];
                    if (Math.Abs(ptA.X - ptB.X) < 0.1 && Math.Abs(ptA.Y - ptB.Y) < 0.1)
                    {
                        ps.RemoveAt(i);
                    }
                }
            });
            #endregion
            #region
            //判断整个线条是否闭合
            float x1, y1, x2, y2, dx, dy, distance;

            // Nodes[..].Points is read as a 1-based two-dimensional array, with [1,1] as x and
            // [1,2] as y of the node's point.
            x1 = (shapeCenter.Nodes[1].Points as float[,])[1, 1];
            y1 = (shapeCenter.Nodes[1].Points as float[,])[1, 2];
            x2 = (shapeCenter.Nodes[shapeCenter.Nodes.Count].Points as float[,])[1, 1];
            y2 = (shapeCenter.Nodes[shapeCenter.Nodes.Count].Points as float[,])[1, 2];
            dx = x2 - x1;
            dy = y2 - y1;
            distance = (float)Math.Sqrt(dx * dx + dy * dy);

            // A path whose first and last nodes are less than 2 points apart is drawn as two
            // closed rings; anything else is drawn as one open outline.
            if (distance < 2)//原先形状是闭合图形时
            {
                // The left chain alone becomes one closed ring, and the right chain becomes a
                // second ring below.
                FreeformBuilder builder1 = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, leftPoints[0].X, leftPoints[0].Y);
                for (int i = 1; i < leftPoints.Count; i++)
                {
                    builder1.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                         leftPoints[i].X, leftPoints[i].Y);
                }

                var leftRing = builder1.ConvertToShape();
                // Inserting after the last node adds a final node back at the chain's first point,
                // so the ring closes.
                leftRing.Nodes.Insert(leftRing.Nodes.Count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                    leftPoints[0].X, leftPoints[0].Y);
                leftRing.Name = shape.Name + " 轮廓1 ";



                FreeformBuilder builder2 = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, rightPoints[0].X, rightPoints[0].Y);
                for (int i = 1; i < rightPoints.Count; i++)
                {
                    builder2.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                         rightPoints[i].X, rightPoints[i].Y);
                }
                Shape rightRing = builder2.ConvertToShape();
                rightRing.Nodes.Insert(rightRing.Nodes.Count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                    rightPoints[0].X, rightPoints[0].Y);
                rightRing.Name = shape.Name + " 轮廓2 ";


                List<Shape> rings = new List<Shape> { leftRing, rightRing };
                // Both rings get no fill, a visible hairline of weight 0.01 and a fixed colour
                // value of 255, so only the traced outline shows.
                rings.ForEach(s =>
                {
                    s.Fill.Visible = MsoTriState.msoFalse;
                    s.Line.Visible = MsoTriState.msoTrue;
                    s.Line.ForeColor.RGB = 255;
                    s.Line.Weight = 0.01f;
                });

                Shape combined = null;

                // With PowerPointVersion() of 15 or above the rings are combined through
                // MergeShapesEx, with the XML-based merge as the fallback when that throws; below
                // 15 only the XML merge is used.
                if (!(MyAssembly.PowerPointVersion() < 15))
                {
                    try
                    {
                        // Combine merges the two rings into one shape in which the area where they
                        // overlap becomes a hole.
                        combined = rings.MergeShapesEx(MsoMergeCmd.msoMergeCombine);
                    }
                    catch (Exception ex)
                    {
                        // On failure the XML merge is tried and the exception message and stack
                        // trace are logged, so a failed native merge does not stop the outline
                        // from being produced.
                        combined = ShapeMethod.MergeShapesByXml(slide, rings, true);
                        Logger.Instance.Error(ex.Message + Environment.NewLine + ex.StackTrace);
                    }
                }
                else
                {
                    combined = ShapeMethod.MergeShapesByXml(slide, rings, true);
                }

                // If neither merge yields a shape, the two separate rings are returned in its
                // place.
                if (combined != null)
                {
                    lsResult.Add(combined);
                }
                else
                {
                    lsResult.Add(leftRing);
                    lsResult.Add(rightRing);
                }
            }
            else//原先形状是非合图形时
            {
                //创造形状的部分
                FreeformBuilder builder1 = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, leftPoints[0].X, leftPoints[0].Y);
                // The single outline polygon walks the left chain forward and then the right chain
                // backward, so the two sides meet at the path's ends, where the caps were added.
                for (int i = 1; i < leftPoints.Count; i++)
                {
                    builder1.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                         leftPoints[i].X, leftPoints[i].Y);
                }
                for (int i = rightPoints.Count - 1; i >= 0; i--)
                {
                    builder1.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                         rightPoints[i].X, rightPoints[i].Y);
                }

                var outline = builder1.ConvertToShape();
                // A last node back at the first left point closes the polygon across the start of
                // the path.
                outline.Nodes.Insert(outline.Nodes.Count, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner,
                    leftPoints[0].X, leftPoints[0].Y);
                outline.Fill.Visible = MsoTriState.msoFalse;
                outline.Line.Visible = MsoTriState.msoTrue;
                outline.Line.ForeColor.RGB = 255;
                outline.Line.Weight = 0.01f;
                lsResult.Add(outline);

            }
            // The working copy is removed from the slide; the original shape is left in place and
            // the returned shapes are new shapes on the slide.
            shapeCenter.Delete();
            return lsResult;
            #endregion
        }

        public static void LeftRightPoints(Shape shapeCenter, int iNode, double width, float STEP,
            YHLineJoinStyle joinStyle,
            List<PointF> leftPoints, List<PointF> rightPoints, ref int? cLeftsCount, ref int? cRightsCount)
        {
            // Offsets of the current segment alone, built before they are joined to and appended
            // onto the shared chains.
            List<PointF> left = new List<PointF>();
            List<PointF> right = new List<PointF>();

            #region 讲0段线段、1段线段收缩，删除点，防止精度缺失和打结
            // A straight segment shorter than 1 point is skipped entirely and adds nothing, so the
            // next segment joins directly to whatever came before it; if it is the first segment,
            // the chains stay empty for the next call.
            if (shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentLine)
            {
                if (YHMath.Distance(shapeCenter.Nodes[iNode].PointF(), shapeCenter.Nodes[iNode + 1].PointF()) < 1.0)
                {
                    return;
                }
            }
            else if (shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
            {
                //通过结合点修正闭合曲线
                PointF pt1 = shapeCenter.Nodes[iNode].PointF();
                // For a curve, node iNode is its start, iNode+1 and iNode+2 its control points,
                // and iNode+3 its end.
                PointF pt2 = shapeCenter.Nodes[iNode + 1].PointF();
                PointF pt3 = shapeCenter.Nodes[iNode + 2].PointF();
                PointF pt4 = shapeCenter.Nodes[iNode + 3].PointF();
                // A control point within 1 point of its end point leaves the end tangent nearly
                // undefined, so it is moved onto the curve itself at t = 0.01 (or 0.99 at the far
                // end). This edits the working copy's nodes, which the joins below then read.
                if (YHMath.Distance(pt1, pt2) < 1.0)
                {
                    PointF pt21 = WelteRo.BezierCurve.Point(pt1, pt2, pt3, pt4, 0.01);
                    shapeCenter.Nodes.SetPosition2(iNode + 1, pt21.X, pt21.Y);
                }
                if (YHMath.Distance(pt3, pt4) < 1.0)
                {
                    PointF pt21 = WelteRo.BezierCurve.Point(pt1, pt2, pt3, pt4, 0.99);
                    shapeCenter.Nodes.SetPosition2(iNode + 2, pt21.X, pt21.Y);
                }
            }

            #endregion

            // The first segment offset (after any short ones skipped above) has no earlier segment
            // to join, so its offsets are appended as they are.
            if (leftPoints.Count == 0)
            {

                // The first segment kept has no earlier segment to join with, so its offsets are
                // copied into the chains unchanged.
                if (shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    //曲线
                    LeftRightPoints(new PpBezierCurve(shapeCenter, iNode), width, STEP, out left, out right);
                    leftPoints.AddRange(left);
                    rightPoints.AddRange(right);
                    // Counts are recorded only for a curve; a straight first segment leaves them
                    // null, and later callers fall back to scanning the whole chain.
                    cLeftsCount = left.Count;
                    cRightsCount = right.Count;
                }
                else
                {
                    LeftRightPoints(new PpSegmentLine(shapeCenter, iNode), width, out left, out right);
                    leftPoints.AddRange(left);
                    rightPoints.AddRange(right);
                }


                return;

            }





            // Nodes[iNode].SegmentType describes the segment ending at iNode, so this tests the
            // previous segment and the current one; here both are straight.
            if (shapeCenter.Nodes[iNode].SegmentType == MsoSegmentType.msoSegmentLine &&
                        shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentLine)
            {
                LeftRightPoints(new PpSegmentLine(shapeCenter, iNode), width, out left, out right);
                // The last two accumulated points on each side are taken as the previous segment's
                // offset line, and the first two of the new run as the current one's.
                SegmentLine left1 = new SegmentLine(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1]);
                SegmentLine left2 = new SegmentLine(left[0], left[1]);
                SegmentLine right1 = new SegmentLine(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1]);
                SegmentLine right2 = new SegmentLine(right[0], right[1]);
                // Direction is given the previous segment and the current one, which share node
                // iNode; this needs iNode of at least 2, which holds because node 1 is only
                // reached while the chains are still empty.
                int iDirection = YHMath.Direction(shapeCenter.Nodes[iNode - 1].PointF(),
                    shapeCenter.Nodes[iNode].PointF(),
                    shapeCenter.Nodes[iNode].PointF(),
                    shapeCenter.Nodes[iNode + 1].PointF()
                    );
                // When Direction returns 9 the join style is applied on the left, while the right
                // side is always trimmed: its previous end point is removed and the new run starts
                // at the crossing of the two right offset lines.
                if (iDirection == 9)
                {
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Bevel:      //斜角    
                            break;
                        case YHLineJoinStyle.Miter:   //图钉式                            
                            PointF pt1 = YHMath.CalculateCrossPoint(left1, left2, true)[0];
                            // Miter moves both the previous end and the new start onto the
                            // crossing; the resulting duplicate point is removed later by the
                            // near-point filter in ShapeOutline.
                            leftPoints[leftPoints.Count - 1] = left[0] = pt1;
                            break;
                        case YHLineJoinStyle.Round:     //圆角                            
                            BezierCurve curve1 = YHMath.Arc(left1, left2, width);
                            List<PointF> pts1 = curve1.Points(0.1f);
                            // Round appends an arc from the previous left offset line to the new
                            // one; Bevel adds nothing, so the appended run simply starts where the
                            // new offset begins.
                            leftPoints.AddRange(pts1);
                            break;
                        default:
                            break;
                    }
                    PointF pt2 = YHMath.CalculateCrossPoint(right1, right2, true)[0];
                    rightPoints.RemoveAt(rightPoints.Count - 1);
                    right[0] = pt2;
                }
                else if (iDirection == 3)
                {
                    // When Direction returns 3 the sides swap: the left side is trimmed to the
                    // crossing and the join style is applied on the right.
                    PointF pt1 = YHMath.CalculateCrossPoint(left1, left2, true)[0];
                    leftPoints.RemoveAt(leftPoints.Count - 1);
                    left[0] = pt1;
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Bevel:      //斜角    
                            break;
                        case YHLineJoinStyle.Miter:   //图钉式                            
                            PointF pt2 = YHMath.CalculateCrossPoint(right1, right2, true)[0];
                            rightPoints[rightPoints.Count - 1] = right[0] = pt2;
                            break;
                        case YHLineJoinStyle.Round:     //圆角                            
                            BezierCurve curve1 = YHMath.Arc(right1, right2, width);
                            List<PointF> pts1 = curve1.Points(0.1f);
                            rightPoints.AddRange(pts1);
                            break;
                        default:
                            break;
                    }
                }
                // The new run is appended only after its first point has been adjusted above.
                leftPoints.AddRange(left);
                rightPoints.AddRange(right);

            }
            else if (shapeCenter.Nodes[iNode].SegmentType == MsoSegmentType.msoSegmentLine &&
                shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
            {
                // Straight segment followed by a curve: the new run is the curve's sampled
                // offsets.
                LeftRightPoints(new PpBezierCurve(shapeCenter, iNode), width, STEP, out left, out right);
                PointF pt1 = shapeCenter.Nodes[iNode].PointF();
                PointF pt2 = shapeCenter.Nodes[iNode + 1].PointF();
                // pt1 to pt2 is the curve's start tangent (start node to first control point);
                // pt21 offsets its start by width to the left, and pt22 is paired with it to form
                // the left-shifted tangent line used for the join.
                PointF pt21 = YHMath.GetPoint(pt1, pt2, pt1, width, "left");
                PointF pt22 = YHMath.FouthPointInIsoTrapezium(pt2, pt1, pt21);

                // The same construction on the right side, giving the line pt31 to pt32 for the
                // right join.
                PointF pt31 = YHMath.GetPoint(shapeCenter.Nodes[iNode].PointF(), shapeCenter.Nodes[iNode + 1].PointF(), shapeCenter.Nodes[iNode].PointF(), width, "right");
                PointF pt32 = YHMath.FouthPointInIsoTrapezium(pt2, pt1, pt31);

                SegmentLine left1 = new SegmentLine(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1]);

                SegmentLine right1 = new SegmentLine(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1]);

                // Combined counts taken before the crossing checks; if CheckAdjacentCross trims
                // anything, the totals change and the join is skipped, because the trimmed
                // crossing already connects the two runs.
                int iLeftCount = leftPoints.Count + left.Count;
                int iRightCount = rightPoints.Count + right.Count;

                // This overload searches the tail of the chain, beyond index Count - 2, which
                // covers the previous straight segment's offset, against each segment of the new
                // run, and at the first crossing cuts both back to it.
                CheckAdjacentCross(leftPoints, left, leftPoints.Count - 2);
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - 2);

                if (iLeftCount == leftPoints.Count + left.Count)
                {
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross1 = YHMath.CalculateCrossPoint(left1, new SegmentLine(pt21, pt22), true);
                            if (cross1.Count > 0)
                            {
                                // The miter point goes at the front of the new run; if the two
                                // lines yield no crossing, nothing is inserted.
                                left.Insert(0, cross1[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角

                            BezierCurve curve1 = YHMath.Arc(leftPoints[leftPoints.Count - 2], leftPoints[leftPoints.Count - 1], pt21, pt22, width);
                            List<PointF> pts1 = curve1.Points(0.1f);
                            leftPoints.AddRange(pts1);

                            break;
                        default:
                            break;
                    }
                }
                if (iRightCount == rightPoints.Count + right.Count)
                {
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross2 = YHMath.CalculateCrossPoint(right1, new SegmentLine(pt31, pt32), true);
                            if (cross2.Count > 0)
                            {
                                right.Insert(0, cross2[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角
                            BezierCurve curve2 = YHMath.Arc(rightPoints[rightPoints.Count - 2], rightPoints[rightPoints.Count - 1], pt31, pt32, width);
                            List<PointF> pts2 = curve2.Points(0.1f);
                            rightPoints.AddRange(pts2);
                            break;
                        default:
                            break;
                    }
                }
                // The new run is made to start at the chain's current end so that the self-cross
                // check and the second adjacent check see the edge joining them; the repeated
                // point is filtered out later.
                left.Insert(0, leftPoints[leftPoints.Count - 1]);
                right.Insert(0, rightPoints[rightPoints.Count - 1]);

                // Removes loops inside the curve's own offset run, which appear where the offset
                // distance exceeds the curve's local radius.
                CheckSelfCross(left);
                CheckSelfCross(right);

                // A second adjacent check covers any crossing introduced by the join points just
                // added.
                CheckAdjacentCross(leftPoints, left, leftPoints.Count - 2);
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - 2);

                leftPoints.AddRange(left);
                rightPoints.AddRange(right);

                // Records the run length so the segment after this curve can bound its checks to
                // this run.
                cLeftsCount = left.Count;
                cRightsCount = right.Count;

            }
            else if (shapeCenter.Nodes[iNode].SegmentType == MsoSegmentType.msoSegmentCurve &&
             shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentLine)
            {
                // Curve followed by a straight segment: the new run is the two offset points of
                // the line.
                LeftRightPoints(new PpSegmentLine(shapeCenter, iNode), width, out left, out right);

                List<PointF> left1 = new List<PointF>();
                List<PointF> right1 = new List<PointF>();
                LeftRightPoints(new PpBezierCurve(shapeCenter, iNode - 3), width, STEP, out left1, out right1);
                // pt1 is the previous curve's second control point and pt2 its end, so pt1 to pt2
                // is the curve's end tangent, offset to each side just below.
                PointF pt1 = shapeCenter.Nodes[iNode - 1].PointF();
                PointF pt2 = shapeCenter.Nodes[iNode].PointF();
                PointF pt3 = shapeCenter.Nodes[iNode + 1].PointF();

                PointF pt21 = YHMath.GetPoint(pt1, pt2, pt1, width, "left");
                PointF pt22 = YHMath.GetPoint(pt1, pt2, pt2, width, "left");

                PointF pt31 = YHMath.GetPoint(pt1, pt2, pt1, width, "right");
                PointF pt32 = YHMath.GetPoint(pt1, pt2, pt2, width, "right");

                SegmentLine left2 = new SegmentLine(left[0], left[1]);
                SegmentLine right2 = new SegmentLine(right[0], right[1]);

                int iLeftCount = leftPoints.Count + left.Count;
                int iRightCount = rightPoints.Count + right.Count;

                // The tail bound is Count minus the previous curve's run length, which limits the
                // search to that run; with a null count the bound is 0 and the whole chain is
                // searched. Example: a 30-point chain whose last run holds 12 points searches
                // indexes 19 to 29.
                CheckAdjacentCross(leftPoints, left, leftPoints.Count - (cLeftsCount ?? leftPoints.Count));
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - (cRightsCount ?? rightPoints.Count));

                if (iLeftCount == leftPoints.Count + left.Count)
                {
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross1 = YHMath.CalculateCrossPoint(new SegmentLine(pt21, pt22), left2, true);
                            if (cross1.Count > 0)
                            {
                                // The miter point is added both to the end of the chain and to the
                                // front of the new run.
                                leftPoints.Add(cross1[0]);
                                left.Insert(0, cross1[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角
                            BezierCurve curve1 = YHMath.Arc(pt21, pt22, left[0], left[1], width);
                            List<PointF> pts1 = curve1.Points(0.1f);
                            leftPoints.AddRange(pts1);
                            break;
                        default:
                            break;
                    }
                }
                if (iRightCount == rightPoints.Count + right.Count)
                {
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross2 = YHMath.CalculateCrossPoint(new SegmentLine(pt31, pt32), right2, true);
                            if (cross2.Count > 0)
                            {
                                rightPoints.Add(cross2[0]);
                                right.Insert(0, cross2[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角
                            BezierCurve curve2 = YHMath.Arc(pt31, pt32, right[0], right[1], width);
                            List<PointF> pts2 = curve2.Points(0.1f);
                            rightPoints.AddRange(pts2);
                            break;
                        default:
                            break;
                    }
                }
                // The new run's first point is added to the chain so that the self-cross check
                // over the previous curve's run includes the edge into this segment; the repeated
                // point is filtered out later.
                leftPoints.Add(left[0]);
                rightPoints.Add(right[0]);
                // Self-crossings are checked only from the start of the previous curve's run to
                // the chain's end.
                CheckSelfCross(leftPoints, leftPoints.Count - (cLeftsCount ?? leftPoints.Count), leftPoints.Count - 1);
                CheckSelfCross(rightPoints, rightPoints.Count - (cRightsCount ?? rightPoints.Count), rightPoints.Count - 1);
                // cLeftsCount.Value requires that a curve has already been offset, which holds
                // because the previous segment here is a curve. The bound is shifted by the change
                // in the combined count since it was recorded, accounting for points removed or
                // added by the checks and joins above.
                CheckAdjacentCross(leftPoints, left, leftPoints.Count - cLeftsCount.Value + (iLeftCount - leftPoints.Count - left.Count));
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - cRightsCount.Value + (iRightCount - rightPoints.Count - right.Count));


                leftPoints.AddRange(left);
                rightPoints.AddRange(right);



            }
            else if (shapeCenter.Nodes[iNode].SegmentType == MsoSegmentType.msoSegmentCurve &&
                shapeCenter.Nodes[iNode + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
            {
                // Curve followed by a curve: the new run is the current curve's sampled offsets.
                LeftRightPoints(new PpBezierCurve(shapeCenter, iNode), width, STEP, out left, out right);
                List<PointF> left1 = new List<PointF>();
                List<PointF> right1 = new List<PointF>();
                LeftRightPoints(new PpBezierCurve(shapeCenter, iNode - 3), width, STEP, out left1, out right1);
                PointF pt21 = shapeCenter.Nodes[iNode - 1].PointF();
                PointF pt22 = shapeCenter.Nodes[iNode].PointF();
                // pt21 to pt22 is the previous curve's end tangent and pt22 to pt3 is the current
                // curve's start tangent, pt3 being the current curve's first control point.
                PointF pt3 = shapeCenter.Nodes[iNode + 1].PointF();

                PointF pt211 = YHMath.GetPoint(pt21, pt22, pt21, width, "left");
                PointF pt221 = YHMath.GetPoint(pt21, pt22, pt22, width, "left");

                PointF pt231 = YHMath.GetPoint(pt22, pt3, pt22, width, "left");
                PointF pt241 = YHMath.GetPoint(pt22, pt3, pt3, width, "left");

                PointF pt212 = YHMath.GetPoint(pt21, pt22, pt21, width, "right");
                PointF pt222 = YHMath.GetPoint(pt21, pt22, pt22, width, "right");

                PointF pt232 = YHMath.GetPoint(pt22, pt3, pt22, width, "right");
                PointF pt242 = YHMath.GetPoint(pt22, pt3, pt3, width, "right");

                int iLeftCount = leftPoints.Count + left.Count;
                int iRightCount = rightPoints.Count + right.Count;

                CheckAdjacentCross(leftPoints, left, leftPoints.Count - (cLeftsCount ?? leftPoints.Count));
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - (cRightsCount ?? rightPoints.Count));

                if (iLeftCount == leftPoints.Count + left.Count)
                {
                    SegmentLine left3 = new SegmentLine(pt211, pt221);
                    SegmentLine left4 = new SegmentLine(pt231, pt241);
                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross1 = YHMath.CalculateCrossPoint(left3, left4, true);
                            if (cross1.Count > 0)
                            {
                                leftPoints.Add(cross1[0]);
                                left.Insert(0, cross1[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角  
                            // A round join is added only when the two offset tangents are not
                            // parallel, so a smooth joint between curves gets no arc.
                            if (!YHMath.IsParallel(left3, left4))
                            {
                                BezierCurve curve4 = YHMath.Arc(pt211, pt221, pt231, pt241, width);
                                List<PointF> pts4 = curve4.Points(0.1f);
                                leftPoints.AddRange(pts4);
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (iRightCount == rightPoints.Count + right.Count)
                {
                    SegmentLine right3 = new SegmentLine(pt212, pt222);
                    SegmentLine right4 = new SegmentLine(pt232, pt242);

                    switch (joinStyle)
                    {
                        case YHLineJoinStyle.Miter:   //图钉式
                            List<PointF> cross1 = YHMath.CalculateCrossPoint(right3, right4, true);
                            if (cross1.Count > 0)
                            {
                                rightPoints.Add(cross1[0]);
                                right.Insert(0, cross1[0]);
                            }
                            break;
                        case YHLineJoinStyle.Round:     //圆角 
                            if (!YHMath.IsParallel(right3, right4))
                            {
                                BezierCurve curve3 = YHMath.Arc(pt212, pt222, pt232, pt242, width);
                                List<PointF> pts3 = curve3.Points(0.1f);
                                rightPoints.AddRange(pts3);
                            }
                            break;
                        default:
                            break;

                    }



                }
                // As in the curve-to-line case, the new run's first point is added to the chain
                // before the checks over the previous curve's run.
                leftPoints.Add(left[0]);
                rightPoints.Add(right[0]);
                CheckSelfCross(leftPoints, leftPoints.Count - (cLeftsCount ?? leftPoints.Count), leftPoints.Count - 1);
                CheckSelfCross(rightPoints, rightPoints.Count - (cRightsCount ?? rightPoints.Count), rightPoints.Count - 1);
                CheckAdjacentCross(leftPoints, left, leftPoints.Count - cLeftsCount.Value + (iLeftCount - leftPoints.Count - left.Count));
                CheckAdjacentCross(rightPoints, right, rightPoints.Count - cRightsCount.Value + (iRightCount - rightPoints.Count - right.Count));


                leftPoints.AddRange(left);
                rightPoints.AddRange(right);

            }
        }

        /// <summary>
        /// Offsets a straight segment: each of its two end points is moved by width to the left and
        /// to the right of the segment's direction, giving two points per side.
        /// </summary>
        private static void LeftRightPoints(SegmentLine line, double width, out List<PointF> leftPoints, out List<PointF> rightPoints)
        {
            leftPoints = new List<PointF>();
            rightPoints = new List<PointF>();
            PointF ptLeft1 = YHMath.GetPoint(line.StartPoint, line.EndPoint, line.StartPoint, width, "left");
            PointF ptLeft2 = YHMath.GetPoint(line.StartPoint, line.EndPoint, line.EndPoint, width, "left");
            PointF ptRight1 = YHMath.GetPoint(line.StartPoint, line.EndPoint, line.StartPoint, width, "right");
            PointF ptRight2 = YHMath.GetPoint(line.StartPoint, line.EndPoint, line.EndPoint, width, "right");

            leftPoints.Add(ptLeft1);
            leftPoints.Add(ptLeft2);
            rightPoints.Add(ptRight1);
            rightPoints.Add(ptRight2);

        }

        /// <summary>
        /// Offsets a cubic Bézier by sampling it at steps of STEP in t and moving each sample by
        /// width perpendicular to the chord toward the next sample. STEP must be positive and no
        /// larger than 1 for the loop to end.
        /// </summary>
        private static void LeftRightPoints(BezierCurve curve, double width, float STEP,
                    out List<PointF> leftPoints, out List<PointF> rightPoints)
        {
            leftPoints = new List<PointF>();
            rightPoints = new List<PointF>();
            float x1 = 0, x2 = 0, x3 = 0, x4 = 0, y1 = 0, y2 = 0, y3 = 0, y4 = 0;
            // Fills the eight coordinates with the curve's start point, two control points and end
            // point.
            curve.Points(ref x1, ref y1, ref x2, ref y2, ref x3, ref y3, ref x4, ref y4);
            float prevX = x1;
            float prevY = y1;
            float x, y;
            float proportion = STEP;

            //计算形状线条左侧第一段顶点
            double angle;
            double angle1;
            double angle2;
            // The start offset uses the tangent from the start point to the first control point;
            // adding 270 and 90 degrees, wrapped into 0..360, gives the two perpendicular
            // directions for the left and right sides.
            angle = YHMath.Angle(x1, y1, x2, y2);
            angle1 = angle + 270;
            if (angle1 >= 360) angle1 -= 360;
            PointF leftStart = YHMath.GetPoint(x1, y1, angle1, width);
            leftPoints.Add(leftStart);
            //计算形状线条右侧第一段顶点
            angle2 = angle + 90;
            if (angle2 >= 360) angle2 -= 360;
            PointF rightStart = YHMath.GetPoint(x1, y1, angle2, width);
            rightPoints.Add(rightStart);

            // The first sample at t = STEP only becomes prev; its offset is emitted by the first
            // loop pass, using the chord toward the next sample.
            x = (float)BezierCurve.Bezier3(x1, x2, x3, x4, proportion);
            y = (float)BezierCurve.Bezier3(y1, y2, y3, y4, proportion);
            prevX = x;
            prevY = y;
            proportion += STEP;

            // Each pass offsets the previous sample. With STEP 0.1 the run holds the start offset,
            // the offsets of samples t = 0.1 through 0.8, and the end offset, ten points per side.
            while (proportion <= 1)
            {
                x = (float)BezierCurve.Bezier3(x1, x2, x3, x4, proportion);
                y = (float)BezierCurve.Bezier3(y1, y2, y3, y4, proportion);

                angle = YHMath.Angle(prevX, prevY, x, y);
                angle1 = angle + 270;
                if (angle1 >= 360) angle1 -= 360;
                PointF leftSample = YHMath.GetPoint(prevX, prevY, angle1, width);
                leftPoints.Add(leftSample);

                angle2 = angle + 90;
                if (angle2 >= 360) angle2 -= 360;
                PointF rightSample = YHMath.GetPoint(prevX, prevY, angle2, width);
                rightPoints.Add(rightSample);

                prevX = x;
                prevY = y;
                proportion += STEP;
                // Float accumulation of STEP can land just below 1, so the loop also stops when t
                // is within 0.00001 of 1; the end point is handled below instead.
                if (Math.Abs(1f - proportion) < 0.00001f) break;

            }


            // The end offset uses the tangent from the second control point to the end point, so
            // the run ends exactly perpendicular to the curve's end.
            angle = YHMath.Angle(x3, y3, x4, y4);
            angle1 = angle + 270;
            if (angle1 >= 360) angle1 -= 360;
            PointF leftEnd = YHMath.GetPoint(x4, y4, angle1, width);
            leftPoints.Add(leftEnd);
            angle2 = angle + 90;
            if (angle2 >= 360) angle2 -= 360;
            PointF rightEnd = YHMath.GetPoint(x4, y4, angle2, width);
            rightPoints.Add(rightEnd);





            // Loops formed where the sampled offset folds over itself are cut out before the run
            // is returned.
            CheckSelfCross(leftPoints);
            CheckSelfCross(rightPoints);

        }

        /// <summary>
        /// Cuts loops out of a polyline: each segment is tested against every later non-adjacent
        /// segment, and on a crossing both inner endpoints move to the crossing and the points
        /// between them are removed. Example: for A,B,C,D,E where AB crosses DE, B and D become the
        /// crossing X and C is dropped, leaving A,X,X,E.
        /// </summary>
        private static void CheckSelfCross(List<PointF> points)
        {
            for (int i = 0; i <= points.Count - 4; i++)
            {
                SegmentLine line1 = new SegmentLine(points[i], points[i + 1]);
                // The bound is re-read on every pass, so points removed by an earlier repair
                // shorten the scan without running past the list's end.
                for (int j = i + 2; j <= points.Count - 2; j++)
                {
                    SegmentLine line2 = new SegmentLine(points[j], points[j + 1]);
                    List<PointF> ptsCross = YHMath.CalculateCrossPoint(line1, line2, false);
                    if (ptsCross.Count > 0)
                    {
                        PointF ptCross = ptsCross[0];
                        points[i + 1] = ptCross;
                        points[j] = ptCross;
                        for (int k = j - 1; k >= i + 2; k--)
                        {
                            points.RemoveAt(k);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same loop removal limited to indexes startIndex to endIndex, with both clamped to
        /// the list.
        /// </summary>
        private static void CheckSelfCross(List<PointF> points, int startIndex, int endIndex)
        {
            if (startIndex < 0)
            {
                startIndex = 0;
            }
            if (endIndex > points.Count - 1)
            {
                endIndex = points.Count - 1;
            }
            // endCount is the number of points after endIndex; the loop limits are measured from
            // the list's end, so those trailing points stay excluded even as removals shorten the
            // list. Example: Count 20 with endIndex 19 gives endCount 0.
            int endCount = points.Count - 1 - endIndex;

            for (int i = startIndex; i <= points.Count - endCount - 4; i++)
            {
                SegmentLine line1 = new SegmentLine(points[i], points[i + 1]);
                for (int j = i + 2; j <= points.Count - endCount - 2; j++)
                {
                    SegmentLine line2 = new SegmentLine(points[j], points[j + 1]);
                    List<PointF> ptsCross = YHMath.CalculateCrossPoint(line1, line2, false);
                    if (ptsCross.Count > 0)
                    {
                        PointF ptCross = ptsCross[0];
                        points[i + 1] = ptCross;
                        points[j] = ptCross;
                        for (int k = j - 1; k >= i + 2; k--)
                        {
                            points.RemoveAt(k);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Joins two runs at a crossing: segments at the tail of ps1 are tested against every
        /// segment of ps2, and at the first crossing ps1[i] and ps2[k] become the crossing point,
        /// ps1 is truncated after i and ps2 loses everything before k, so ps1 ends and ps2 begins
        /// at that point.
        /// </summary>
        private static void CheckAdjacentCross(List<PointF> ps1, List<PointF> ps2, int ps1MiddleCount)
        {
            // Only indexes above ps1MiddleCount are scanned, limiting the search to the part of
            // ps1 that lies next to ps2; a negative bound lets it reach index 1.
            for (int i = ps1.Count - 1; i >= 1 && i > ps1MiddleCount; i--)
            {

                SegmentLine line1 = new SegmentLine(ps1[i], ps1[i - 1]);

                for (int k = 0; k <= ps2.Count - 2; k++)
                {
                    SegmentLine line2 = new SegmentLine(ps2[k], ps2[k + 1]);
                    List<PointF> ptsCross = YHMath.CalculateCrossPoint(line1, line2, false);
                    if (ptsCross.Count > 0)
                    {
                        PointF ptCross = ptsCross[0];
                        ps1[i] = ps2[k] = ptCross;

                        for (int l = ps1.Count - 1; l > i; l--)
                        {
                            ps1.RemoveAt(l);
                        }
                        for (int l = k - 1; l >= 0; l--)
                        {
                            ps2.RemoveAt(l);
                        }
                        // One repair per call: scanning back from the end of ps1, the first crossing
                        // is the one at the join; a later one lies further back along the run.
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// The single-chain version used at the closing corner: tail segments with i above endStart
        /// are tested against the first startEnd segments of the same list, and at a crossing the
        /// tail beyond i and the head before k are cut. startEnd must be at most Count - 1, so that
        /// ps[k + 1] stays in range.
        /// </summary>
        private static void CheckAdjacentCross(List<PointF> ps, int startEnd, int endStart)
        {
            if (endStart < 0)
            {
                endStart = 0;
            }
            for (int i = ps.Count - 1; i > endStart; i--)
            {
                SegmentLine line1 = new SegmentLine(ps[i], ps[i - 1]);
                int k = 0;
                for (; k < startEnd; k++)
                {
                    SegmentLine line2 = new SegmentLine(ps[k], ps[k + 1]);
                    List<PointF> ptsCross = YHMath.CalculateCrossPoint(line1, line2, false);
                    if (ptsCross.Count > 0)
                    {
                        PointF ptCross = ptsCross[0];
                        // Both ends move to the crossing, then the tail is trimmed first so the
                        // head removals that follow do not disturb index i.
                        ps[i] = ps[k] = ptCross;
                        for (int j = ps.Count - 1; j > i; j--) ps.RemoveAt(j);
                        for (int l = k - 1; l >= 0; l--) ps.RemoveAt(l);

                        break;
                    }
                }
                // The inner loop exits early only after a repair, so k short of startEnd means the
                // chain has been cut and the search ends.
                if (k < startEnd) return;
            }
        }
    }
}

/*
 * Ribbon handlers that edit shapes on the active PowerPoint slide: they join selected shapes'
 * centres into freeform lines, rebuild a path that follows a base vector's nodes, round corners,
 * mark intersection points, build a Delaunay low-poly mesh, and split a text box into one box per
 * character. Each public method reads the active window's selection, checks its type, and then
 * works through NetOffice's shape, node and freeform-builder calls. Most methods reach the window
 * and slide through the static App field, while others use Addin.app. The form-based tools just
 * open a window owned by AppCache.NativeWindow. A recurring step turns an AutoShape into a
 * freeform by inserting and deleting a node, and formatting is carried from a source shape to a
 * new one with PickUp followed by Apply.
 */
using MiriRen.Core;
using MiriRen.DAL;
using MiriRen.UI;
using MiriRen.UI.ShapePages;
using MiriRen.UI.Tools;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelteRo;
using WelteRo.LowPoly;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Point = WelteRo.LowPoly.Point;

namespace MiriRen
{
    public partial class RibbonCallback
    {
        /// <summary>
        /// Shared by most handlers here to reach the active window and slide; being static, it is
        /// the same application object for every RibbonCallback instance.
        /// </summary>
        private static NetOffice.PowerPointApi.Application App;



        /// <summary>
        /// 生成连接线
        /// </summary>
        public void AddConnectedLine()
        {
            // The line runs through the centre of each selected shape in selection order;
            // ShapeRange is 1-based, so the first centre starts the freeform and the loop adds the
            // rest as corner nodes.
            var ss = App.ActiveWindow.Selection;

            if (ss.ShapeRange.Count > 0)
            {
                // A centre is Left plus half the Width; e.g. a shape at Left 100 with Width 40
                // gives x = 120.
                var x = ss.ShapeRange[1].Left + ss.ShapeRange[1].Width / 2;
                var y = ss.ShapeRange[1].Top + ss.ShapeRange[1].Height / 2;
                var slide = App.ActiveWindow.View.Slide as _Slide;
                var fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x, y);
                for (int i = 2; i <= ss.ShapeRange.Count; i++)
                {
                    x = ss.ShapeRange[i].Left + ss.ShapeRange[i].Width / 2;
                    y = ss.ShapeRange[i].Top + ss.ShapeRange[i].Height / 2;
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
                }
                var shape = fb.ConvertToShape();
                // Hiding the fill leaves only the stroke of the path.
                shape.Fill.Visible = MsoTriState.msoFalse;
                shape.Select();
            }
        }

        /// <summary>
        /// 按照形状中心创建连接线
        /// </summary>
        public void CreatShapeByCenters()
        {
            var ss = App.ActiveWindow.Selection;
            // The selection must be shapes: markers come first, and the last selected shape is the
            // base vector path that the new line follows.
            if (ss.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请至少选择 3 个对象，要求最后一个为矢量");
                return;
            }

            var shapes = new List<Shape>();

            // Every selected shape except the last (range indices 1 to Count-1) becomes a marker
            // whose centre is a vertex of the result.
            ss.ShapeRange.Foreach(s => shapes.Add(s), 1, ss.ShapeRange.Count - 1);
            var baseShape = ss.ShapeRange[ss.ShapeRange.Count];
            // Zero markers means only the base was selected; the base must be a freeform or an
            // AutoShape because its nodes are read below.
            if (shapes.Count == 0
                || (baseShape.Type != MsoShapeType.msoFreeform && baseShape.Type != MsoShapeType.msoAutoShape))
            {
                MessageBox.Show("请至少选择 3 个对象，要求最后一个为矢量");
                return;
            }

            //如果选中的是一个组合，则取其各个子形状
            if (shapes.Count == 1 && shapes[0].Type == MsoShapeType.msoGroup)
            {
                // A single selected group stands for its members: they are appended after it, and
                // then the group itself at index 0 is removed.
                foreach (Shape s in shapes[0].GroupItems)
                {
                    shapes.Add(s);
                }
                shapes.RemoveAt(0);
            }

            // At least two markers are needed to make one segment.
            if (shapes.Count < 2)
            {
                MessageBox.Show("请至少选择 3 个对象，要求最后一个为矢量");
                return;
            }

            //先将自选图形变形成矢量，否则后面无法编辑节点
            if (baseShape.Type == MsoShapeType.msoAutoShape)
            {
                // Inserting a node after node 1 and deleting it again (it is node 2) leaves the
                // outline as it was but makes the AutoShape a freeform whose nodes can be read.
                baseShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0f, 0f);
                baseShape.Nodes.Delete(2);
            }

            try
            {
                // Node list of the base; IndexOf returns indices into it, and the curve case below
                // uses those indices to find control points.
                var lstNodes = PpXml.GetShapeNodes(baseShape);

                //初始化点1
                var x1 = shapes[0].Left + shapes[0].Width / 2;
                var y1 = shapes[0].Top + shapes[0].Height / 2;
                // A non-negative index means the first marker's centre matches a base node; the
                // marker is then moved so its centre sits exactly on that node, and the freeform
                // starts there.
                var prevNodeIndex = PpShapeNode.IndexOf(lstNodes, x1, y1);
                if (prevNodeIndex >= 0)
                {
                    x1 = lstNodes[prevNodeIndex].X;
                    y1 = lstNodes[prevNodeIndex].Y;
                    shapes[0].Left = x1 - shapes[0].Width / 2;
                    shapes[0].Top = y1 - shapes[0].Height / 2;
                }

                //开始生成中心线
                Slide slide = App.ActiveWindow.View.Slide as Slide;
                var fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x1, y1);
                // Each pass adds the segment from marker i-1 to marker i; the start centre is
                // re-read from the shape, so a snap made in the previous pass carries over.
                for (int i = 1; i < shapes.Count; i++)
                {
                    x1 = shapes[i - 1].Left + shapes[i - 1].Width / 2;
                    y1 = shapes[i - 1].Top + shapes[i - 1].Height / 2;    //点1
                    var x2 = shapes[i].Left + shapes[i].Width / 2;
                    var y2 = shapes[i].Top + shapes[i].Height / 2;        //点2
                    // Index of the node matched by the end centre, or negative when none matches;
                    // it becomes prevNodeIndex at the end of the pass.
                    var nodeIndex = PpShapeNode.IndexOf(lstNodes, x2, y2, catchSelf: false);

                    //如果点1在此形状的节点上
                    if (prevNodeIndex >= 0)
                    {
                        //如果点2也在节点上
                        if (nodeIndex >= 0)
                        {
                            // When both ends match base nodes, the marker is snapped onto its node
                            // and the segment copies the base's geometry between them.
                            x2 = lstNodes[nodeIndex].X;
                            y2 = lstNodes[nodeIndex].Y;
                            shapes[i].Left = x2 - shapes[i].Width / 2;
                            shapes[i].Top = y2 - shapes[i].Height / 2;

                            //处理连接类型
                            if (nodeIndex - prevNodeIndex == 3)   //曲线连接
                            {
                                // A gap of exactly three nodes is read as one Bezier segment whose
                                // two in-between nodes are control points; e.g. prevNodeIndex 4
                                // and nodeIndex 7 use nodes 5 and 6 as controls and end at node 7.
                                var cx1 = lstNodes[nodeIndex - 2].X;
                                var cy1 = lstNodes[nodeIndex - 2].Y;
                                var cx2 = lstNodes[nodeIndex - 1].X;
                                var cy2 = lstNodes[nodeIndex - 1].Y;
                                fb.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner
                                            , cx1, cy1, cx2, cy2, x2, y2);
                            }
                            else //直线连接
                            {
                                // Any other gap, including nodes far apart or out of order,
                                // becomes a straight line.
                                fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x2, y2);
                            }


                        }
                        else //点2不在
                        {
                            fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x2, y2);
                        }
                    }
                    else //点1不在节点上
                    {
                        // If either end misses a node, a straight line is drawn to the unsnapped
                        // centre.
                        fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x2, y2);
                    }
                    // Carrying the index forward tells the next pass whether its start point lies
                    // on a node.
                    prevNodeIndex = nodeIndex;
                }

                //生成自由线
                var newShape = fb.ConvertToShape();

                //设置原shape外观
                baseShape.PickUp();
                // PickUp then Apply copies the base shape's formatting onto the new line.
                newShape.Apply();
            }
            catch (Exception ex)
            {
                // Errors from reading nodes or building the path are shown with their stack trace
                // instead of reaching the ribbon.
                MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
            }
        }


        public void CreateLinesBetweenShapes()
        {
            // The tool window receives App and is shown modelessly, owned by
            // AppCache.NativeWindow.
            FrmCreateLinesBetweenShapes frmLink = new FrmCreateLinesBetweenShapes(App);
            frmLink.Show(AppCache.NativeWindow);
        }






        public void RoundCornerTool()
        {

            // A setting chooses between opening the form and rounding the selection at once with
            // the stored radius.
            if (CustomSettings.Default.RoundCornerShowForm)
            {
                var f = new FrmRoundCornerTool();
                f.Show(AppCache.NativeWindow);
            }
            else
            {
                // The stored radius is in centimetres and is converted with CMtoP before use.
                var roundCorner = MyConvert.CMtoP(CustomSettings.Default.RoundCornerRadiusCM);

                var ss = App.ActiveWindow.Selection;
                Slide slide = App.ActiveWindow.View.Slide as Slide;

                if (ss.Type == PpSelectionType.ppSelectionShapes)
                {
                    List<Shape> freeforms = new List<Shape>();
                    foreach (Shape s in ss.ShapeRange)
                    {
                        // AutoShapes are made freeforms first; the next check is a separate if
                        // rather than an else, so the shape's type is tested again after
                        // conversion.
                        if (s.Type == MsoShapeType.msoAutoShape)
                        {
                            s.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0f, 0f);
                            s.Nodes.Delete(2);
                        }
                        // Other shape types, such as pictures or groups, are skipped.
                        if (s.Type == MsoShapeType.msoFreeform)
                        {
                            freeforms.Add(s);
                        }
                    }

                    List<Shape> newS = new List<Shape>();
                    foreach (Shape s in freeforms)
                    {
                        // RoundCorner returns a new shape; the original's formatting is copied
                        // onto it, and the originals are then passed to Delete.
                        var rounded = ShapeMethod.RoundCorner(slide, s, roundCorner);
                        s.PickUp();
                        rounded.Apply();
                        newS.Add(rounded);
                    }
                    freeforms.Delete();

                }

            }
        }

        /// <summary>
        /// 圆角进阶
        /// </summary>
        public void RoundCornerTool2()
        {
            var form = new FrmRoundCornerTool2();
            // When the form closes, PowerPoint is activated and made visible again.
            form.FormClosing += (sender, e) =>
                             {
                                 Addin.app.Activate();
                                 Addin.app.Visible = MsoTriState.msoTrue;
                             };
            form.Show(AppCache.NativeWindow);
        }


        /// <summary>
        /// 公式渐变
        /// </summary>
        public void ShowSuperGradient()
        {
            var f = new FrmSuperGradient();
            f.Show(AppCache.NativeWindow);
        }


        public void CalculateCrossPoints()
        {
            var ss = App.ActiveWindow.Selection;
            if (ss.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择矢量形状");
                return;
            }

            // Timing covers both the search and the drawing of markers; the elapsed time is
            // reported at the end.
            Stopwatch sw = new Stopwatch();
            sw.Start();

            Slide slide = App.ActiveWindow.View.Slide as Slide;

            //首先分离直线和曲线形状
            var lstShape = new List<Shape>();   //存储最终所有多边形形状
            var lineShapes = new List<Shape>(); //内部变量，存储所有直线
            // Sorts the selection into freeform paths: AutoShapes are converted in place, straight
            // lines are redrawn as temporary two-node freeforms, freeforms are used as they are,
            // and other types are ignored.
            foreach (Shape s in ss.ShapeRange)
            {
                if (s.Type == MsoShapeType.msoAutoShape)        //自选图形，先转为矢量
                {
                    s.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0f, 0f);
                    s.Nodes.Delete(2);
                    lstShape.Add(s);
                }
                else if (s.Type == MsoShapeType.msoLine)       //直线
                {
                    // Endpoints come as a 2x2 array: row 0 is the start and row 1 the end, with
                    // column 0 as x and column 1 as y.
                    var p = PpExtensions.GetMsoLinePoints(s);
                    var fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, p[0, 0], p[0, 1]);
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, p[1, 0], p[1, 1]);
                    Shape newS = fb.ConvertToShape();
                    lstShape.Add(newS);
                    // Temporary copies are remembered so they can be deleted once the points are
                    // found.
                    lineShapes.Add(newS);
                }
                else if (s.Type == MsoShapeType.msoFreeform)
                {
                    lstShape.Add(s);
                }
            }

            List<PpSegmentLine> lstLine = new List<PpSegmentLine>();
            List<PpBezierCurve> lstCurve = new List<PpBezierCurve>();

            for (int i = 0; i < lstShape.Count; i++)
            {
                var s = lstShape[i];
                // Segments are read from node pairs, and the segment type of node j+1 says how
                // node j connects to it; Nodes is 1-based, so j stops before the last node.
                for (int j = 1; j < s.Nodes.Count; j++)
                {
                    if (s.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentLine)  //两个顶点间为直线（两点）
                    {
                        PointF p1 = s.Nodes[j].PointF();
                        PointF p2 = s.Nodes[j + 1].PointF();
                        // Each line segment keeps its shape and node indices, which the filters
                        // below use to recognise neighbouring segments.
                        PpSegmentLine l = new PpSegmentLine()
                                          {
                                              StartPoint = p1, EndPoint = p2, PpShape = s, StartIndex = j, EndIndex = j + 1
                                          };
                        lstLine.Add(l);
                    }
                    else if (s.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                    {
                        // A curve spans four nodes: j is the start, j+1 and j+2 are control
                        // points, and j+3 is the end.
                        PointF p1 = s.Nodes[j].PointF();
                        PointF cp1 = s.Nodes[j + 1].PointF();
                        PointF cp2 = s.Nodes[j + 2].PointF();
                        PointF p2 = s.Nodes[j + 3].PointF();
                        PpBezierCurve c = new PpBezierCurve()
                                          {StartPoint = p1, ControlPoint1 = cp1, ControlPoint2 = cp2, EndPoint = p2, PpShape = s, StartIndex = j, EndIndex = j + 3};
                        lstCurve.Add(c);
                        // With the loop's own increment, j moves on by three, so the next segment
                        // starts at the curve's end node; e.g. a curve over nodes 1 to 4 leaves j
                        // at 4.
                        j += 2;
                    }
                }
            }

            var lstCPoint = new List<PointF>();
            var cpoints = new List<PointF>();
            //算线与线交点
            for (int i = 0; i < lstLine.Count; i++)
            {
                cpoints.Clear();
                // Each unordered pair of straight segments is tested once because j starts at i+1;
                // IsLineIntersect2 gates the cross point calculation.
                for (int j = i + 1; j < lstLine.Count; j++)
                {
                    if (YHMath.IsLineIntersect2(lstLine[i], lstLine[j]))
                    {
                        cpoints = YHMath.CalculateCrossPoint(lstLine[i], lstLine[j]);

                        #region 如果是同一形状的两条线
                        // Two segments of one shape that share a node meet there, so such points
                        // are dropped when the segments are neighbours: one ends where the other
                        // starts, or one starts at node 1 while the other ends at the last node,
                        // where a closed path meets itself.
                        if (lstLine[i].PpShape == lstLine[j].PpShape)
                        {
                            //首尾节点是同一个节点
                            for (int k = cpoints.Count - 1; k >= 0; k--)
                            {
                                //首先交点必须为这两个线段的某个顶点
                                bool isNodePoint = YHMath.PointIsInList(cpoints[k],
                                                           lstLine[i].StartPoint, lstLine[i].EndPoint,
                                                           lstLine[j].StartPoint, lstLine[j].EndPoint);
                                // A point that is not an end point of either segment is a true
                                // crossing and is kept.
                                if (!isNodePoint) continue;

                                bool endMeetsStart = lstLine[i].EndIndex == lstLine[j].StartIndex;
                                bool startMeetsEnd = lstLine[i].StartIndex == lstLine[j].EndIndex;
                                bool firstMeetsLast = lstLine[i].StartIndex == 1 && lstLine[j].EndIndex == lstLine[i].PpShape.Nodes.Count;
                                // Removal walks k downward, so deleting an item does not shift
                                // indexes still to be visited.
                                if (endMeetsStart || startMeetsEnd || firstMeetsLast) cpoints.RemoveAt(k);
                            }

                        }
                        #endregion

                        lstCPoint.AddRange(cpoints);
                    }
                }
            }

            for (int i = 0; i < lstLine.Count; i++)
            {
                // Every straight segment is paired with every curve; an adjacent pair from the
                // same shape is skipped whole, and for all other pairs, points lying on either
                // segment's end points are removed.
                for (int j = 0; j < lstCurve.Count; j++)
                {
                    cpoints = YHMath.CalculateCrossPoint(lstLine[i], lstCurve[j]);
                    bool differentShapes = lstLine[i].PpShape != lstCurve[j].PpShape;
                    bool adjacent = (lstLine[i].StartIndex == lstCurve[j].EndIndex)
                                    || (lstLine[i].EndIndex == lstCurve[j].StartIndex);
                    if (!differentShapes && adjacent) continue;
                    for (int k = cpoints.Count - 1; k >= 0; k--)
                    {
                        //去除为线段端点的交点
                        var isEndPoint = YHMath.PointIsInList(cpoints[k],
                                                              lstLine[i].StartPoint, lstLine[i].EndPoint,
                                                              lstCurve[j].StartPoint, lstCurve[j].EndPoint);
                        if (isEndPoint)
                            cpoints.RemoveAt(k);
                    }

                    lstCPoint.AddRange(cpoints);
                }
            }

            // Curve-to-curve crossings come from one call over all curves, which are converted to
            // BezierCurve values without shape or index data, so no same-shape filter is applied
            // to them.
            var curves = lstCurve.Select(c => new BezierCurve(c.StartPoint, c.ControlPoint1, c.ControlPoint2, c.EndPoint)).ToList();
            cpoints = YHMath.CalculateCrossPoint(curves);

            lstCPoint.AddRange(cpoints);

            //去除直线
            for (int i = lineShapes.Count - 1; i >= 0; i--)
            {
                // The temporary line copies are deleted now that their segments have been used;
                // the original line shapes stay on the slide.
                lineShapes[i].Delete();
            }

            List<Shape> csBox = new List<Shape>();
            double x0 = 0;
            double y0 = 0;
            // Each point is marked by a red 8x8 oval centred on it; e.g. a point at (100, 50)
            // gives Left 96 and Top 46.
            float boxRadius = 4;
            float width = boxRadius * 2;
            float height = width;
            int color = MyConvert.GetRGB(255, 0, 0);
            for (int i = 0; i < lstCPoint.Count; i++)
            {
                x0 = lstCPoint[i].X - boxRadius;
                y0 = lstCPoint[i].Y - boxRadius;
                var new_shape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, (float)x0, (float)y0, width, height);
                new_shape.Line.Visible = MsoTriState.msoFalse;
                new_shape.Fill.ForeColor.RGB = color;
                csBox.Add(new_shape);
            }

            // Ovals with identical Left and Top mark a point reported by more than one pair; later
            // copies are deleted, scanning j downward so the removals stay in step.
            for (int i = 0; i < csBox.Count; i++)
            {
                for (int j = csBox.Count - 1; j >= i + 1; j--)
                {
                    if (csBox[i].Left == csBox[j].Left && csBox[i].Top == csBox[j].Top)
                    {
                        csBox[j].Delete();
                        csBox.RemoveAt(j);
                    }
                }
            }

            // Only two or more markers are grouped: they are added to the selection one by one,
            // and the resulting group is then selected.
            if (csBox.Count > 1)
            {
                csBox[0].Select();
                for (int i = 1; i < csBox.Count; i++)
                {
                    csBox[i].Select(MsoTriState.msoFalse);
                }
                Shape s = App.ActiveWindow.Selection.ShapeRange.Group();
                s.Select();
            }

            sw.Stop();
            // The reported count is taken after duplicates are removed.
            MessageBox.Show("共找到 " + csBox.Count + "个交点\n" +
                            "共用时：" + sw.Elapsed);
        }

        /// <summary>
        /// 创建多边形渐变
        /// </summary>
        public void CreatLowPoly()
        {
            var sel = Addin.app.ActiveWindow.Selection;
            // A single selected shape is accepted only if it is a group.
            if (sel.Type != PpSelectionType.ppSelectionShapes
                || (sel.ShapeRange.Count == 1 && sel.ShapeRange[1].Type != MsoShapeType.msoGroup))
            {
                MessageBox.Show("请选择三个以上的对象");
                return;
            }

            Shape baseShape = null;
            Shape maskShape = null;
            List<Shape> shapes = new List<Shape>();
            bool isHasMask = false;

            ShapeRange range = sel.ShapeRange;
            // A single group supplies all the points, so there is no base picture and no colour
            // sampling in this case.
            if (range.Count == 1 && range[1].Type == MsoShapeType.msoGroup)
            {
                for (int i = 1; i <= range[1].GroupItems.Count; i++)
                {
                    shapes.Add(range[1].GroupItems[i]);
                }
            }
            else
            {
                // With two or more shapes, the first is the colour source candidate; sampling
                // happens only if the second lies strictly inside its bounds.
                baseShape = range[1];
                maskShape = range[2];
                isHasMask = (maskShape.Left > baseShape.Left && maskShape.Top > baseShape.Top
                                && (maskShape.Left + maskShape.Width < baseShape.Left + baseShape.Width) && (maskShape.Top + maskShape.Height < baseShape.Top + baseShape.Height));
                // When sampling, the first shape is left out and the points start at the second;
                // otherwise every selected shape, the first included, gives a point.
                var start = isHasMask ? 2 : 1;

                for (int i = start; i <= range.Count; i++)
                {
                    shapes.Add(range[i]);
                }

                // A single remaining group is replaced by its members, as in the one-group case.
                if (shapes.Count == 1 && shapes[0].Type == MsoShapeType.msoGroup)
                {
                    for (int i = 1; i <= shapes[0].GroupItems.Count; i++)
                    {
                        shapes.Add(shapes[0].GroupItems[i]);
                    }
                    shapes.RemoveAt(0);
                }
            }

            List<Point> lstLP = new List<Point>();
            foreach (var s in shapes)
            {
                // Each point is a shape's centre, with z fixed at 0 for the two-dimensional
                // triangulation.
                float x = s.Left + s.Width / 2;
                float y = s.Top + s.Height / 2;
                lstLP.Add(new Point(x, y, 0d));
            }

            DelaunayTriangulation2d tr = new DelaunayTriangulation2d();
            List<Triangle> triangles = tr.Triangulate(lstLP);
            // An empty result stops here with a message.
            if (triangles.Count == 0)
            {
                MessageBox.Show("请选择三个以上的对象");
                return;
            }

            Slide slide = Addin.app.ActiveWindow.View.Slide as Slide;

            List<Shape> lstNS = new List<Shape>();
            // Each triangle becomes an open three-node freeform; a fourth node at vertex 1,
            // inserted after node 3, closes it.
            foreach (Triangle t in triangles)
            {
                float x = (float)t.Vertex1.X;
                float y = (float)t.Vertex1.Y;
                var fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x, y);
                x = (float)t.Vertex2.X;
                y = (float)t.Vertex2.Y;
                fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
                x = (float)t.Vertex3.X;
                y = (float)t.Vertex3.Y;
                fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);
                var ns = fb.ConvertToShape();
                x = (float)t.Vertex1.X;
                y = (float)t.Vertex1.Y;
                ns.Nodes.Insert(3, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x, y);   //闭合
                ns.Line.Weight = 1;
                // The fill stays 90% transparent unless a colour is sampled below.
                ns.Fill.Transparency = 0.9f;
                lstNS.Add(ns);
            }

            if (isHasMask)
            {
                List<PointF> cpoints = new List<PointF>();
                lstNS.ForEach(s =>
                              {
                                  // The sample point is the centre of the triangle's bounding box,
                                  // offset from the base shape's top-left and truncated; e.g. a
                                  // base at (100, 50) and a centre at (160.7, 90.2) give pixel
                                  // (60, 40).
                                  var x = s.Left + s.Width / 2 - baseShape.Left;
                                  var y = s.Top + s.Height / 2 - baseShape.Top;
                                  cpoints.Add(new PointF((int)x, (int)y));
                              });

                string tempFile = Path.GetTempFileName();
                baseShape.Export(tempFile, PpShapeFormat.ppShapeFormatPNG);
                Image image = Image.FromFile(tempFile);
                // The exported image is rescaled to the base's size in points, so one pixel equals
                // one point and the offsets above index it directly.
                Bitmap bp = new Bitmap(image, (int)baseShape.Width, (int)baseShape.Height);

                for (int i = 0; i < cpoints.Count; i++)
                {
                    var p = cpoints[i];
                    // cpoints was filled in lstNS order, so index i pairs each triangle with its
                    // own sample.
                    Shape s = lstNS[i];
                    s.Fill.Transparency = 0;
                    var c = bp.GetPixel((int)p.X, (int)p.Y);
                    var r = c.R;
                    var g = c.G;
                    var b = c.B;
                    var rgb = MyConvert.GetRGB(r, g, b);
                    s.Fill.ForeColor.RGB = rgb;
                }
                // The image and bitmap are disposed before the temp file is deleted, because
                // Image.FromFile keeps the file open.
                image.Dispose();
                bp.Dispose();
                File.Delete(tempFile);
            }


            // The triangles are added to the selection one by one and grouped.
            lstNS[0].Select();
            for (int i = 1; i < lstNS.Count; i++)
            {
                lstNS[i].Select(MsoTriState.msoFalse);
            }
            Shape group = Addin.app.ActiveWindow.Selection.ShapeRange.Group();

            try
            {
                // The group gets round line caps and joins through GetLineStyleShape; any failure
                // is shown in a message.
                ShapeMethod.GetLineStyleShape(new List<Shape> { @group }, MsoLineCapStyle.msoLineCapRound, MsoLineJoinStyle.msoLineJoinRound);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 拆分文本框里面的内容
        /// </summary>
        public void SplitWords()
        {
            var app = Addin.app;

            var ss = app.ActiveWindow.Selection;
            if (ss.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择文本框");
                return;
            }

            List<Shape> lstTextBox = new List<Shape>();
            var range = ss.ShapeRange;
            // When the selection is inside a group, the selected children are used instead.
            if (ss.HasChildShapeRange) range = ss.ChildShapeRange;
            foreach (Shape item in range)
            {
                // Only shapes that have a text frame containing text are split.
                if (item.HasTextFrame.IsTrue()) if (item.TextFrame2.HasText.IsTrue()) lstTextBox.Add(item);
            }

            if (lstTextBox.Count == 0)
            {
                MessageBox.Show("请选择一个文本框");
                return;
            }

            //遍历每个文本框——只支持横排
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            // Only horizontal text is handled, with characters laid out left to right in new
            // boxes.
            MsoTextOrientation orientation = MsoTextOrientation.msoTextOrientationHorizontal;
            for (int i = 0; i < lstTextBox.Count; i++)
            {
                var textBox = lstTextBox[i];    //当前文本框对象
                List<Shape> curLstWord = new List<Shape>();
                var tr = textBox.TextFrame2.TextRange;
                var pf = tr.ParagraphFormat;
                // The right limit of a line is the box's right edge minus its right margin.
                float maxWidth = textBox.Left + textBox.Width - textBox.TextFrame2.MarginRight;
                int charCount = tr.Characters.Count;
                int currentLine = 1;
                // Layout starts at the left margin plus the first-line indent, and at the top
                // margin.
                float cursorX = textBox.Left + textBox.TextFrame2.MarginLeft + textBox.TextFrame2.TextRange.ParagraphFormat.FirstLineIndent;
                float cursorY = textBox.Top + textBox.TextFrame2.MarginTop;


                // Characters is 1-based, so j runs from 1 to charCount.
                for (int j = 1; j <= charCount; j++)
                {
                    var word = textBox.TextFrame2.TextRange.Characters[j].Text;
                    var wordFt = textBox.TextFrame2.TextRange.Characters[j].Font;
                    // Each character gets its own box at the cursor; PickUp and Apply copy the
                    // source formatting, margins are removed, the box sizes to its text and
                    // wrapping is off, so its width fits the single character.
                    var t = slide.Shapes.AddTextbox(orientation, cursorX, cursorY, 1, 10);
                    textBox.PickUp();
                    t.Apply();
                    t.NoMargin();
                    t.TextFrame2.AutoSize = MsoAutoSize.msoAutoSizeShapeToFitText;
                    t.TextFrame2.TextRange.Text = word;
                    t.TextFrame2.WordWrap = MsoTriState.msoFalse;

                    curLstWord.Add(t);
                    if (t.Left + t.Width > maxWidth)
                    {
                        // An overflowing space or one of the listed punctuation marks stays on the
                        // line, and continue skips the cursor advance for it.
                        switch (word)
                        {
                            case " ":
                            case ",":
                            case ".":
                            case "!":
                            case "|":
                                continue;
                            default:
                                // Any other overflowing character moves to the left margin,
                                // without the first-line indent, and one line down by 0.991 of its
                                // own box height; the cursor follows it.
                                t.Left = textBox.Left + textBox.TextFrame2.MarginLeft;
                                // curLstWord[j - 1] is the box just added, because the list is
                                // zero-based while j is one-based.
                                t.Top += curLstWord[j - 1].Height * 0.991f;
                                currentLine++;
                                cursorX = t.Left;
                                cursorY = t.Top;
                                break;
                        }
                    }
                    // The cursor moves right by the box width less 0.8% of the font size; e.g. a
                    // 20 pt character 12 pt wide advances 12 - 0.16 = 11.84 pt.
                    cursorX += t.Width;
                    cursorX -= wordFt.Size * 0.008f;
                }
            }
        }

    }
}

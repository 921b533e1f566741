/*
 * Models one subpath of a PowerPoint shape as an ordered node list: a MoveTo opens it, Line, End
 * and Close nodes end straight segments, and each cubic curve is stored as two Control nodes
 * followed by its end node. PpShapePaths builds these paths from a shape, either from a straight
 * line's two endpoints or by splitting the shape's node list at each MoveTo and moving a Close
 * node that lies away from the start. GetLines turns a path's nodes into segment and Bezier
 * objects. RoundCorner rewrites the node list in place, replacing sharp corners with Bezier arcs
 * of a given radius. Both indexers are 1-based.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using System.Xml.Linq;
using WelteRo;
using System.Drawing;

namespace MiriRen.Models {
    /// <summary>
    /// 一个封闭的路径，其中可以有线段，曲线段，和空移动（空移动不可见）。
    /// </summary>
    public class PpShapePath {
        /// <summary>
        /// Exposes the backing list itself, so callers that add or remove nodes change this path
        /// directly; RoundCorner also edits it in place.
        /// </summary>
        public List<PpShapeNode> Nodes {
            get { return _nodes; }
            set { _nodes = value; }
        }

        /// <summary>
        /// 有效的（可见的）顶点数
        /// </summary>
        public int VisibleNodesCount {
            // Subtracts one for a closed path because its final node only returns to the start;
            // Closed reads the first and last nodes, so at least one node is required.
            get {
                if (Closed)
                    return _nodes.Count - 1; //最后一个节点总归是闭合，不可见的
                else
                    return _nodes.Count;
            }
        }

        private List<PpShapeNode> _nodes = new List<PpShapeNode>();
        /// <summary>
        /// Only holds the last result; Closed recomputes it on every read.
        /// </summary>
        private bool _closed = false;
        private Shape _shape = null;
        /// <summary>
        /// The 1-based position of this path's MoveTo in the shape's full node list when built by
        /// PpShapePaths, or 1 for a straight line.
        /// </summary>
        private int _pathIndex = 0;

        public Shape Shape { get { return _shape; } }
        public int PathIndex { get { return _pathIndex; } }
        public bool Closed {
            get {
                // A path counts as closed when its last node is a Close node or lies within 1 unit
                // of the first node; e.g. last (0.5,0.5) and first (0,0) give 0.25 + 0.25 = 0.5 <=
                // 1, so it is closed. Comparing the squared distance with 1 avoids a square root.
                if (_nodes[_nodes.Count - 1].SegmentType == PpSegmentType.Close) {
                    _closed = true;
                } else {
                    float dx = _nodes[_nodes.Count - 1].X - _nodes[0].X;
                    float dy = _nodes[_nodes.Count - 1].Y - _nodes[0].Y;
                    _closed = (dx * dx + dy * dy) <= 1f;   //根据距离判定
                }
                return _closed;
            }
        }
        public PpShapePath(Shape shape, int pathIndex) {
            _shape = shape;
            _pathIndex = pathIndex;
        }

        /// <summary>
        /// 1-based: index 1 is the MoveTo node and index Count is the last node; only indices above
        /// Count get the custom exception.
        /// </summary>
        public PpShapeNode this[int index] {
            get {
                if (index > Nodes.Count)
                    throw new Exception("下标索引超过顶点的最大数量");
                return Nodes[index - 1];
            }
        }

        public void Add(PpShapeNode node) {
            _nodes.Add(node);
        }
        /// <summary>
        /// Every visible piece is built from the node before it, so the first node must be a
        /// MoveTo, which yields nothing itself.
        /// </summary>
        public List<YHLine> GetLines() {
            List<PpShapeNode> nodes = Nodes;
            List<YHLine> lines = new List<YHLine>();
            for (int i = 0; i < nodes.Count; i++) {
                YHLine line = null;
                switch (nodes[i].SegmentType) {
                    case PpSegmentType.MoveTo:
                        break;
                    case PpSegmentType.Line:
                    case PpSegmentType.End:
                    case PpSegmentType.Close:
                        line = new SegmentLine(nodes[i - 1].X, nodes[i - 1].Y, nodes[i].X, nodes[i].Y);
                        break;
                    case PpSegmentType.Control:
                        // A Control node starts a cubic curve whose start is the previous node,
                        // whose controls are this node and the next, and whose end is the node
                        // after; i += 2 keeps that end node from being read again. E.g.
                        // MoveTo(0,0), Line(10,0), Control, Control, CurveCorner(20,10),
                        // Close(0,0) gives a line, a curve from (10,0) to (20,10), and a line back
                        // to (0,0).
                        line = new BezierCurve(nodes[i - 1].X, nodes[i - 1].Y, nodes[i].X, nodes[i].Y,
                            nodes[i + 1].X, nodes[i + 1].Y, nodes[i + 2].X, nodes[i + 2].Y);
                        i += 2;
                        break;
                    // CurveCorner nodes are normally skipped by the i += 2 above; one reached on
                    // its own yields no line.
                    case PpSegmentType.CurveCorner:
                        break;
                    default:
                        break;
                }
                if (line != null)
                    lines.Add(line);
            }
            return lines;
        }
        /// <summary>
        /// 从一个线段创建路径
        /// </summary>
        /// <param name="msoLine"></param>
        /// <returns></returns>
        public static PpShapePath GetFromMsoLine(Shape msoLine) {
            // Only straight-line shapes are accepted. The result is a two-node path, MoveTo then
            // Line, with path index 1; e.g. endpoints (0,0) and (50,20) give MoveTo(0,0),
            // Line(50,20).
            if (msoLine.Type != MsoShapeType.msoLine)
                throw new Exception("传入的对象不是线条类型对象。");
            PpShapePath path = new PpShapePath(msoLine, 1);
            float x1 = 0f, y1 = 0f, x2 = 0f, y2 = 0f;
            msoLine.GetMsoLinePoints(ref x1, ref y1, ref x2, ref y2);
            PpShapeNode first = new PpShapeNode(PpSegmentType.MoveTo, x1, y1);
            PpShapeNode second = new PpShapeNode(PpSegmentType.Line, x2, y2);
            path.Add(first);
            path.Add(second);
            return path;
        }

        /// <summary>
        /// 全图形圆角化
        /// </summary>
        /// <param name="radiusPt">圆角半径。单位：磅。</param>
        /// <returns></returns>
        public int RoundCorner(double radiusPt) {
            // Tries each corner node in turn and asks YHMath.FindArcRelativePoints for a cubic arc
            // of radius radiusPt, editing Nodes in place and counting accepted arcs. For a corner,
            // a is the piece ending at firstStart, read backwards so its StartPoint is the corner,
            // and b is the piece starting at firstEnd. firstEnd moves forward past pieces shorter
            // than the radius so that one arc can span them. It wraps to node 0 when it runs off
            // the end.
            int count = 0;
            // Once set, the for loop stops before trying another corner.
            bool turnaround = false; //标记是否是从起点附近开始，以结束点附近结束，需要特殊处理
            int firstCornerAt = 0;  //标记第一个圆角确实添加成功的位置，在圆角化结束后，判断非圆角存在性时，从这个标记的前一个位置开始判断
            List<PointF> points = new List<PointF>();

            // Starts at 1 because a reads the node before firstStart; Nodes.Count is read again on
            // each pass because an accepted arc inserts and removes nodes.
            for (int i = 1; i < Nodes.Count; i++) {
                if (turnaround) { //标记为true，那么已经交换过头尾部位置，而且上一次的处理失败，表示全图形处理结束。
                    break;
                }
                points.Clear();
                int firstStart = i;  //路径段a总是在路径段b的左侧；firstStart和fisrtEnd与YHLine类中含义相同（YHLine中是局部代称，p实为第几段的起始端）
                int firstEnd = i;
                YHLine a = null;
                YHLine b = null;
                YHLine newLine = null;  //用于判定是否曲线是否方向（是否FindArcRelativePoints中参过交换位置）
                double p1 = 0, p2 = 0, p3 = 0, arcCrossProduct = 0;  //p为获取的切点所在曲线的系数（表示切点在曲线上的位置），若该段为线段则为0
                // Turn side of the original corner, set once per corner from the first a/b pair
                // that passes the length checks; for collinear a and b it stays 0, so it is
                // computed again on the next pass and no arc can pass the sign test.
                double crossProduct = 0;
                // Repeats only while points is empty, that is after b was skipped as too short or
                // no arc was found with newLine == a; each repeat tries the same a against the
                // piece after b.
                do {
                    //如果这一段尾头相连，而且尾巴都是曲线，取出尾端可能重合。
                    if (firstEnd >= Nodes.Count - 1) { //后段已到达末尾，则从头开始（转身）
                        // Wrapping makes node 0 the continuation after the last node; a second
                        // wrap gives up on this corner.
                        if (turnaround) { //如果已转身过，则结束
                            break;
                        }
                        firstEnd = 0;
                        turnaround = true;
                    }
                    // The corner at the last node always pairs with a b starting at node 0 because
                    // firstEnd wraps just above, so it is the final corner tried.
                    if (i == Nodes.Count - 1) {
                        turnaround = true;
                    }

                    //建立曲线供后面计算
                    if (Nodes[firstStart].SegmentType != PpSegmentType.CurveCorner)
                        a = new SegmentLine(Nodes[firstStart].Point, Nodes[firstStart - 1].Point);
                    else {
                        a = new BezierCurve(Nodes[firstStart].Point, Nodes[firstStart - 1].Point, Nodes[firstStart - 2].Point, Nodes[firstStart - 3].Point);
                    }
                    // b runs forward from firstEnd; a Control node after it means a curve whose
                    // end is three nodes on.
                    if (Nodes[firstEnd + 1].SegmentType != PpSegmentType.Control) {
                        b = new SegmentLine(Nodes[firstEnd].Point, Nodes[firstEnd + 1].Point);
                    } else {
                        b = new BezierCurve(Nodes[firstEnd].Point, Nodes[firstEnd + 1].Point, Nodes[firstEnd + 2].Point, Nodes[firstEnd + 3].Point);
                    }

                    //路线较短的不作考虑
                    if (a.Length < radiusPt) {
                        i = firstStart + (b is SegmentLine ? 0 : 2);
                        break;  //如果第一条已经很短，那么以后都不用考虑倒角了
                    } else if (b.Length < radiusPt) {
                        firstEnd += b is SegmentLine ? 1 : 3;
                        continue;
                    }

                    // a and b already meet at the corner, so far ends within 1 unit mean they meet
                    // at both ends; such a corner is left as it is.
                    if (YHMath.Distance(a.EndPoint, b.EndPoint) < 1) {//相连曲线
                        i = firstStart + (b is SegmentLine ? 0 : 2);
                        break;  //如果第一条已经是尖锐转角，那么不用再考虑圆角了
                    } else {

                        //圆角化计算
                        if (crossProduct == 0) { //计算出判定方向
                            // Compares the incoming direction (a reversed, pointing toward the
                            // corner) with b's outgoing direction; only its sign is used later.
                            crossProduct = YHMath.CrossProduct(a.StartPoint.X - a.EndPoint.X, a.StartPoint.Y - a.EndPoint.Y, b.EndPoint.X - b.StartPoint.X, b.EndPoint.Y - b.StartPoint.Y);
                        }
                        points = YHMath.FindArcRelativePoints(a, b, radiusPt, out newLine, out p1, out p2, out p3);

                        //验证新算出的圆角是否为原角度的相对绕行方向：
                        double newCrossProduct = 0;
                        // The arc's turn is measured from its start tangent (points[0] to
                        // points[1]) and end tangent (points[2] to points[3]). A positive product
                        // with crossProduct means the arc bends to the same side as the corner.
                        // Any count other than four leaves newCrossProduct at 0, so the arc is
                        // rejected.
                        if (points.Count == 4) { //points.Count为0则说明曲线不合理，半径不足等
                            arcCrossProduct = YHMath.CrossProduct(points[1].X - points[0].X, points[1].Y - points[0].Y, points[3].X - points[2].X, points[3].Y - points[2].Y);
                            newCrossProduct = crossProduct * arcCrossProduct;
                        }
                        if (newCrossProduct > 0) {//验证通过，则修改节点将算出的圆角的对应节点添加进去，并直接使修改后的路线直接使修改后的a，b，c三者相连
                            #region
                            // This in-place branch is used while b has not wrapped, so the
                            // corner's nodes lie from firstStart to firstEnd and later nodes keep
                            // their order.
                            if (!turnaround && firstEnd >= firstStart) {
                                //修改结束角部分曲线
                                for (int j = firstEnd - 1; j > firstStart; j--)
                                    Nodes.RemoveAt(j);

                                //修改起始角部分曲线
                                if (p2 > 0) { //p2>0即有p2<1，则是曲线，否则不作修改并设置控制点
                                    // The corner node becomes the arc's start, points[0]; it stays
                                    // a Line or CurveCorner so that the piece before it still ends
                                    // here.
                                    Nodes.RemoveAt(firstStart);
                                    PpSegmentType pointType2 = (a is SegmentLine ? PpSegmentType.Line : PpSegmentType.CurveCorner);
                                    Nodes.Insert(firstStart, new PpShapeNode(pointType2, points[0].X, points[0].Y));
                                    if (a is BezierCurve) {
                                        // Because a runs backwards from the corner, newA2's
                                        // controls go in reversed order: ControlPoint2 at
                                        // firstStart-2 and ControlPoint1 at firstStart-1.
                                        Nodes.RemoveAt(firstStart - 1);
                                        Nodes.RemoveAt(firstStart - 2);

                                        BezierCurve newA1 = null; BezierCurve newA2 = null;
                                        ((BezierCurve)a).Insert(p2, out newA1, out newA2);
                                        Nodes.Insert(firstStart - 2, new PpShapeNode(PpSegmentType.Control, newA2.ControlPoint2.X, newA2.ControlPoint2.Y));
                                        Nodes.Insert(firstStart - 1, new PpShapeNode(PpSegmentType.Control, newA2.ControlPoint1.X, newA2.ControlPoint1.Y));
                                    }
                                }

                                // These two Control nodes store the arc as a curve from firstStart
                                // to the node at firstStart+3, which is the layout GetLines reads.
                                Nodes.Insert(firstStart + 1, new PpShapeNode(PpSegmentType.Control, points[1].X, points[1].Y));//将两个中间的控制点添加进去
                                Nodes.Insert(firstStart + 2, new PpShapeNode(PpSegmentType.Control, points[2].X, points[2].Y));

                                if (p3 > 0) {//修改结束角
                                    // When firstEnd > firstStart, the old node of b's start has
                                    // moved to firstStart+3 and is replaced by the arc's end. When
                                    // they are equal, b started at the corner node, which was
                                    // already replaced, so nothing is removed.
                                    if (firstEnd > firstStart)
                                        Nodes.RemoveAt(firstStart + 3);

                                    Nodes.Insert(firstStart + 3, new PpShapeNode(PpSegmentType.CurveCorner, points[3].X, points[3].Y));//将曲线尾部的节点信息添加进去

                                    if (b is BezierCurve) {//修改后的b，有必要巴拉巴拉调整参数
                                        // Removing +5 before +4 keeps the second index valid; b
                                        // runs forward, so newB2's controls go in natural order.
                                        Nodes.RemoveAt(firstStart + 5);
                                        Nodes.RemoveAt(firstStart + 4);

                                        BezierCurve newB1 = null; BezierCurve newB2 = null;
                                        ((BezierCurve)b).Insert(p3, out newB1, out newB2);
                                        Nodes.Insert(firstStart + 4, new PpShapeNode(PpSegmentType.Control, newB2.ControlPoint1.X, newB2.ControlPoint1.Y));
                                        Nodes.Insert(firstStart + 5, new PpShapeNode(PpSegmentType.Control, newB2.ControlPoint2.X, newB2.ControlPoint2.Y));
                                    }
                                } else {
                                    //没有作修改的情况下，设置firstStart + 3的类型为CurveCorner（其原先可能是Line）
                                    if (firstStart + 3 < Nodes.Count)
                                        Nodes[firstStart + 3].SegmentType = PpSegmentType.CurveCorner;
                                    else
                                        Nodes.Insert(firstStart + 3, new PpShapeNode(PpSegmentType.CurveCorner, points[3].X, points[3].Y));
                                }

                                // The next corner is the arc's end node. If a curve follows it, i
                                // skips that curve's two controls so that the for loop's i++ lands
                                // on the curve's end. E.g. a corner at 4 with a line b: the arc
                                // fills nodes 4 to 7, and the next corner tried is 8.
                                i = firstStart = firstStart + 3;
                                if (i < Nodes.Count - 1 && Nodes[i + 1].SegmentType == PpSegmentType.Control) {//若第四个点是夹管，那么直接跳到下一对点
                                    i += 2;
                                }

                            } else {
                                //在turn之前添加的圆角化，则将后面的都删除掉重新画。
                                //clear -> set -> add

                                //修改结束角部分曲线
                                for (int j = Nodes.Count - 1; j > firstStart; j--)
                                    Nodes.RemoveAt(j);

                                //修改起始角部分曲线
                                if (p2 > 0) { //p2>0即有p2<1，则是曲线，否则不作修改并设置控制点

                                    Nodes.RemoveAt(firstStart);
                                    PpSegmentType pointType2 = (a is SegmentLine ? PpSegmentType.Line : PpSegmentType.CurveCorner);
                                    Nodes.Insert(firstStart, new PpShapeNode(pointType2, points[0].X, points[0].Y));
                                    if (a is BezierCurve) {
                                        BezierCurve newA1 = null; BezierCurve newA2 = null;
                                        ((BezierCurve)a).Insert(p2, out newA1, out newA2);
                                        Nodes.RemoveAt(firstStart - 1);
                                        Nodes.RemoveAt(firstStart - 2);
                                        Nodes.Insert(firstStart - 2, new PpShapeNode(PpSegmentType.Control, newA2.ControlPoint2.X, newA2.ControlPoint2.Y));
                                        Nodes.Insert(firstStart - 1, new PpShapeNode(PpSegmentType.Control, newA2.ControlPoint1.X, newA2.ControlPoint1.Y));
                                    }
                                }

                                // In the wrap-around branch every node after firstStart was
                                // deleted first, so the arc's controls and its end node are
                                // appended at the tail; the nodes before firstEnd at the head are
                                // deleted next, which leaves b at the start of the list.
                                Nodes.Insert(firstStart + 1, new PpShapeNode(PpSegmentType.Control, points[1].X, points[1].Y));//将两个中间的控制点添加进去
                                Nodes.Insert(firstStart + 2, new PpShapeNode(PpSegmentType.Control, points[2].X, points[2].Y));
                                Nodes.Insert(firstStart + 3, new PpShapeNode(PpSegmentType.CurveCorner, points[3].X, points[3].Y));//将第二个端点也添加进去

                                //修改结束角部分曲线
                                for (int j = firstEnd - 1; j >= 0; j--) {
                                    // Removing from firstEnd-1 down to 0 moves the old firstEnd
                                    // node to index 0.
                                    Nodes.RemoveAt(j);
                                }

                                //修改起始角部分曲线
                                if (p3 > 0) {//修改结束角
                                    // Node 0 becomes a MoveTo at the arc's end, so the path now
                                    // starts where the rounded corner finishes. When p3 is not
                                    // positive, the existing node 0 is only retyped.
                                    Nodes.RemoveAt(0);
                                    Nodes.Insert(0, new PpShapeNode(PpSegmentType.MoveTo, points[3].X, points[3].Y));
                                    if (b is BezierCurve) {//修改后的b，有必要巴拉巴拉调整参数
                                        BezierCurve newB1 = null; BezierCurve newB2 = null;
                                        ((BezierCurve)b).Insert(p3, out newB1, out newB2);
                                        // Once node 0 is b's start, nodes 1 and 2 are b's
                                        // controls; they are replaced by newB2's controls in
                                        // forward order.
                                        Nodes.RemoveAt(2);
                                        Nodes.RemoveAt(1);
                                        Nodes.Insert(1, new PpShapeNode(PpSegmentType.Control, newB2.ControlPoint1.X, newB2.ControlPoint1.Y));
                                        Nodes.Insert(2, new PpShapeNode(PpSegmentType.Control, newB2.ControlPoint2.X, newB2.ControlPoint2.Y));
                                    }

                                    i += 2;
                                } else {
                                    Nodes[0].SegmentType = PpSegmentType.MoveTo;
                                }

                            }
                            // count grows only on an accepted arc, in either branch. An accepted
                            // arc after wrapping ends the do loop, and the for loop then stops at
                            // its turnaround check.
                            count++;
                            if (firstCornerAt == 0)
                                firstCornerAt = firstStart;
                            if (turnaround) {
                                break;
                            }
                            #endregion
                        } else if (newLine == a) {//没取到圆角位置（学名：arc.Count == 0，但一般是半径不够引起）
                            // Rejected with newLine == a: firstEnd moves past b so that the same a
                            // is tried with the next piece.
                            firstEnd += b is SegmentLine ? 1 : 3;
                        } else { //针对两曲线相接的情况
                            // Otherwise this corner is dropped, and i moves toward b's end as in
                            // the length checks.
                            i = firstStart + (b is SegmentLine ? 0 : 2);
                            break;
                        }
                    }
                } while (points.Count == 0);
            }
            // The number of corners replaced by arcs; it is 0 when every corner was too short, met
            // at both ends, or failed the direction test.
            return count;
        }

    }


    /// <summary>
    /// 一个图形的所有路径，实际路径存储在List&lt;PpShapeNodes&gt;中
    /// </summary>
    public class PpShapePaths {
        /// <summary>
        /// One PpShapePath per subpath.
        /// </summary>
        private List<PpShapePath> _paths = new List<PpShapePath>();
        private Shape _shape = null;

        public PpShapePaths(Shape shape) {
            _shape = shape;
            // A straight line gives one two-node path; freeforms and autoshapes are split at each
            // MoveTo by GetFromFreeform; any other shape type leaves the list empty.
            if (shape.Type == MsoShapeType.msoLine) {
                PpShapePath path = PpShapePath.GetFromMsoLine(shape);
                _paths.Add(path);
            } else if (shape.Type == MsoShapeType.msoFreeform || shape.Type == MsoShapeType.msoAutoShape) {
                _paths = GetFromFreeform(shape);
            }
        }

        public override string ToString() {
            return string.Format("PpShapePaths - ShapeName:{0}", _shape.Name);
        }

        /// <summary>
        /// 1-based like PpShapePath's indexer: index 1 is the first subpath.
        /// </summary>
        public PpShapePath this[int index] {
            get {
                if (index > _paths.Count)
                    throw new Exception("下标索引超过路径的最大数量");
                return _paths[index - 1];
            }
        }
        /// <summary>
        /// 该图形的所有路径列表
        /// </summary>
        public List<PpShapePath> Paths {
            get {
                if (_paths == null)
                    _paths = new List<PpShapePath>();
                return _paths;
            }
        }

        /// <summary>
        /// 从自定义形状分析路径，该方法处理图形没有《关闭路径》使一个图形中有多个路径时
        /// 若没有这种情况，一个自定义形状实际上只包含一个路径。
        /// </summary>
        /// <param name="freeform">自定义形状对象</param>
        private List<PpShapePath> GetFromFreeform(Shape freeform) {
            // Each MoveTo stores the path built so far and starts a new one, whose PathIndex is
            // the MoveTo's 1-based position in the full node list; e.g. a MoveTo at i = 5 gives
            // PathIndex 6. A node before the first MoveTo has no path to go into, so the list has
            // to begin with a MoveTo.
            List<PpShapePath> paths = new List<PpShapePath>();
            List<PpShapeNode> nodes = freeform.GetShapeNodes();
            PpShapePath path = null;
            float startX = 0;
            float startY = 0;
            for (int i = 0; i < nodes.Count; i++) {
                if (nodes[i].SegmentType == PpSegmentType.MoveTo) {
                    //发现一个开始路径的空移
                    if (path != null)
                        paths.Add(path);
                    path = new PpShapePath(freeform, i + 1);
                    startX = nodes[i].X;
                    startY = nodes[i].Y;
                }
                path.Add(nodes[i]);
                // Example: MoveTo(0,0), Line(10,0), Line(10,10), Close(0,10) becomes MoveTo(0,0),
                // Line(10,0), Line(10,10), Line(0,10), Close(0,0). nodes[i] is the same object
                // already added to path, so retyping it changes the path too. VisibleNodesCount is
                // read before the new Close is appended.
                if (nodes[i].SegmentType == PpSegmentType.Close && (YHMath.Distance(startX, startY, nodes[i].X, nodes[i].Y) > 0.01) && path.VisibleNodesCount > 0) {
                    //闭合节点不在起点时，在起点添加一个Close节点，
                    //并把原来的闭合节点改为线段或曲线的端点
                    path.Add(new PpShapeNode(PpSegmentType.Close, path[1].X, path[1].Y));
                    nodes[i].SegmentType = (nodes[i - 1].SegmentType == PpSegmentType.Control ? PpSegmentType.CurveCorner : PpSegmentType.Line);
                }
            }
            // A path is dropped only here, at the end, when it has no visible node; earlier paths
            // are kept as soon as the next MoveTo appears.
            if (path != null && path.VisibleNodesCount > 0)
                paths.Add(path);
            return paths;
        }
    }
}

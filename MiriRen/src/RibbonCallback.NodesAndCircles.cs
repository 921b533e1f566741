/*
 * Ribbon handlers that edit the nodes of PowerPoint vector shapes and draw circles from the
 * centres of selected shapes. The selection-driven commands read the active window's selection and
 * keep only autoshapes and freeforms, using the child range when the selection is inside a group.
 * They show a message when nothing fits. Several commands rebuild a shape as a new one (reversed,
 * simplified, or copied through the clipboard), hand it the old name, position, formatting,
 * animation or stacking, and then delete the original. The remaining commands open a form owned by
 * AppCache.NativeWindow, or add unfilled oval autoshapes on the current slide.
 */
using Ionic.Zip;

using MiriRen.BLL;

using MiriRen.DAL;

using MiriRen.UI;


using System.Xml.Linq;

using NetOffice.OfficeApi.Enums;

using NetOffice.PowerPointApi.Enums;

using System;

using System.Collections.Generic;

using System.Drawing;

using System.IO;

using System.Linq;


using System.Windows.Forms;

using NetOffice.PowerPointApi;
using MiriRen.UI.SubForm;

namespace MiriRen
{
    /// 处理 Ribbon（功能区）选项卡的 MiriRen

    public partial class RibbonCallback
    {

        #region 操作形状本身

        #region OpenShape 复制并对比
        /// <summary>
        /// Replaces each given shape with a pasted copy whose path data has every close element
        /// removed, then carries over name, position and animation. The copy travels through the
        /// clipboard: the selection is copied, the shape XML inside the zipped clipboard payload is
        /// edited, and the package is written back and pasted. Pasted shapes are matched to oShapes
        /// and to the collected names purely by position, so the paste must return them in the
        /// order the selection was built.
        /// </summary>
        private void OpenShape(List<Shape> oShapes)
        {
            int count = 0;
            string[] names = new string[oShapes.Count];
            List<Shape> ns = new List<Shape>();

            // Clearing the selection first means the copy holds only oShapes. Passing msoFalse to
            // Select adds each shape to the selection instead of replacing it.
            App.ActiveWindow.Selection.Unselect();
            oShapes.ForEach(s => s.Select(MsoTriState.msoFalse));
            App.ActiveWindow.Selection.Copy();

            // The clipboard payload in this format is read as a zip archive; PpXml.ShapeFilename
            // names the entry that holds the shape XML.
            using (MemoryStream ms = Clipboard.GetData(PpXml.ShapeClipboardFormat) as MemoryStream)
            {
                ms.Seek(0, SeekOrigin.Begin);
                ms.Flush();

                ZipFile zipFile = ZipFile.Read(ms);
                ZipEntry ze = zipFile[PpXml.ShapeFilename];
                using (MemoryStream mss = new MemoryStream())
                {
                    ze.Extract(mss);
                    mss.Seek(0, SeekOrigin.Begin);
                    XDocument xdoc = XDocument.Load(mss);

                    // Names come from the cNvPr element under each sp element, in document order.
                    // names has oShapes.Count slots, so the XML must hold no more sp entries than
                    // shapes were selected.
                    List<XElement> spElements = xdoc.Descendants().Where(n => n.Name.LocalName == "sp").ToList();
                    List<XElement> cNvPrElements = spElements.Descendants().Where(n => n.Name.LocalName == "cNvPr").ToList();
                    foreach (XElement x in cNvPrElements)
                    {
                        foreach (XAttribute a in x.Attributes())
                        {
                            // The attribute is matched by an unqualified name, so an attribute
                            // called name in some namespace is not picked up.
                            if (a.Name == "name")
                                names[count++] = a.Value;
                        }
                    }

                    // Removing the close children of every path leaves each sub-path open in the
                    // pasted copy; nothing else in the XML is changed.
                    List<XElement> paths = xdoc.Descendants().Where(n => n.Name.LocalName == "path").ToList();
                    foreach (XElement item in paths)
                    {
                        item.Elements().Where(n => n.Name.LocalName == "close").Remove();
                    }

                    MemoryStream msc = new MemoryStream();
                    xdoc.Save(msc);
                    msc.Seek(0, SeekOrigin.Begin);
                    msc.Flush();

                    // The edited XML replaces the original entry before the whole archive is saved
                    // into a fresh stream. That stream goes back on the clipboard in the same
                    // format, so Paste reads the modified package.
                    zipFile.UpdateEntry(PpXml.ShapeFilename, msc);

                    MemoryStream rs = new MemoryStream();
                    zipFile.Save(rs);
                    rs.Flush();
                    rs.Seek(0, SeekOrigin.Begin);
                    Clipboard.SetData(PpXml.ShapeClipboardFormat, rs);

                    msc.Dispose();
                    rs.Dispose();

                    Slide slide = App.ActiveWindow.View.Slide as Slide;
                    // Paste lands on the slide shown in the active window, which is where the
                    // copies are created regardless of where the originals sit.
                    ShapeRange range = slide.Shapes.Paste();
                    count = 0;
                    // Example: with oShapes [A, B] and names ["A","B"], the first pasted shape is
                    // renamed A and moved to A's Left and Top, and the second goes to B's.
                    foreach (Shape s in range)
                    {
                        s.Name = names[count];
                        s.Left = oShapes[count].Left;
                        s.Top = oShapes[count].Top;
                        ns.Add(s);
                        count++;
                    }

                    for (count = 0; count < oShapes.Count; count++)
                    {
                        // Animation is copied only from shapes that Judge.IsShpHasEff accepts.
                        // After PickupAnimation and ApplyAnimation, each new effect is moved to
                        // follow the original effect at the same index, so the copies take the
                        // originals' place in the timeline.
                        if (Judge.IsShpHasEff(oShapes[count]))
                        {
                            oShapes[count].PickupAnimation();
                            ns[count].ApplyAnimation();

                            var effs1 = MyMethod.GetShapeEffects(oShapes[count]);
                            var effs2 = MyMethod.GetShapeEffects(ns[count]);

                            for (int i = 0; i < effs2.Count; i++)
                            {
                                // effs1 is indexed with effs2's positions, so the original must
                                // have at least as many effects as the copy got from
                                // ApplyAnimation.
                                effs2[i].MoveAfter(effs1[i]);
                            }

                        }
                    }

                    // Originals are deleted only after their effects have served as anchors for
                    // the copies' effects.
                    for (count = 0; count < oShapes.Count; count++)
                    {
                        oShapes[count].Delete();
                    }

                }
            }
        }

        #endregion

        #endregion


        #region 节点相关操作

        /// <summary>

        /// 显示当前选中形状的节点信息

        /// </summary>

        public void ShowShapeNodesInfo()
        {

            var frm = new FrmNodesInfo(markList);

            // Shown modeless with AppCache.NativeWindow as owner, so the method returns at once
            // while the form stays open; markList is handed to the form as is.
            frm.Show(AppCache.NativeWindow);

        }


        /// <summary>

        /// 重制节点首位

        /// </summary>

        public void ResetFirstNode()
        {

            var frm = new FrmShapeFirstNode(markList);

            frm.Show(AppCache.NativeWindow);

        }


        /// <summary>

        /// 使形状的节点顺序逆向

        /// </summary>

        public void ReverseNodesOrder()
        {

            // Rebuilds each selected autoshape or freeform as a new freeform that visits the same
            // nodes from last to first. It copies the old formatting onto the new shape, gives it
            // the old name and stacking slot, and deletes the old shape.
            Selection sel = Addin.app.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {

                MessageBox.Show("请选择矢量形状");

                return;

            }


            List<Shape> shapeList = new List<Shape>();

            ShapeRange sr = sel.ShapeRange;

            // Inside a group, the child range holds the shapes actually picked, so it is used
            // instead of the whole group.
            if (sel.HasChildShapeRange) sr = sel.ChildShapeRange;

            foreach (Shape item in sr)
            {

                if (item.Type == MsoShapeType.msoFreeform || item.Type == MsoShapeType.msoAutoShape)
                {

                    shapeList.Add(item);

                }

            }


            if (shapeList.Count < 1)
            {

                MessageBox.Show("请选择矢量形状");

                return;

            }


            // Every new freeform is built on the slide of the first shape. If that parent is not a
            // Slide, the command stops here without a message.
            Slide slide = shapeList[0].Parent as Slide;

            if (slide == null) return;


            List<Shape> shaps = new List<Shape>();

            foreach (Shape s in shapeList)
            {

                if (s.Type == MsoShapeType.msoAutoShape)
                {

                    // Insert adds a line node after node 1 at (0,0) and Delete(2) removes that
                    // same node again, so the node list ends as it started. The round trip puts
                    // the autoshape through a node edit before its nodes are read.
                    s.Nodes.Insert(1, MsoSegmentType.msoSegmentLine

                       , MsoEditingType.msoEditingCorner, 0, 0);

                    s.Nodes.Delete(2);

                }


                int n = s.Nodes.Count;

                float x = 0, y = 0;

                PpExtensions.PointF(s.Nodes[n], ref x, ref y);


                // The new freeform starts at the old last node, so the reversed path begins where
                // the old one ended.
                FreeformBuilder fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, x, y);


                float x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0;


                // Segments are walked backward by their end node i. A line ending at i becomes a
                // line to node i-1. Example: nodes 1 to 3 joined by lines give the path 3, 2, 1,
                // and node 1 is added a second time when i is 2.
                for (int i = n; i > 1; i--)
                {

                    if (s.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine)
                    {
                        PpExtensions.PointF(s.Nodes[i - 1], ref x1, ref y1);
                        fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x1, y1);
                        if (i == 2) fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x1, y1);
                    }

                    else
                    {

                        // A curve ending at node i has its control points at i-1 and i-2 and
                        // starts at i-3. Reversed, the controls are used in swapped order and i-3
                        // becomes the end. Subtracting 2 plus the loop's decrement moves i to i-3,
                        // the end of the next segment. Example: start 1, controls 2 and 3, end 4
                        // give controls 3 then 2 and end 1, and i goes 4, 2, 1, which ends the
                        // loop.
                        PpExtensions.PointF(s.Nodes[i - 1], ref x1, ref y1);
                        PpExtensions.PointF(s.Nodes[i - 2], ref x2, ref y2);
                        PpExtensions.PointF(s.Nodes[i - 3], ref x3, ref y3);

                        fb.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x1, y1, x2, y2, x3, y3);

                        i -= 2;

                    }

                }


                Shape sp = fb.ConvertToShape();


                for (int i = 1; i <= sp.Nodes.Count; i++)
                {

                    float px = 0;

                    float py = 0;

                    PpExtensions.PointF(sp.Nodes[i], ref px, ref py);

                }


                // PickUp and Apply copy the old shape's formatting onto the new freeform.
                s.PickUp();

                sp.Apply();

                shaps.Add(sp);

            }

            for (int i = shaps.Count - 1; i >= 0; i--) // 添加顺序逆向
            {

                // shapeList and shaps share indexes because exactly one freeform was added per
                // shape, in order.
                Shape s = shapeList[i];

                Shape s2 = shaps[i];

                s2.Name = s.Name;

                // The new shape is sent backward until its z position is no higher than the
                // original's. Deleting the original then leaves the new shape in the original's
                // stacking slot.
                while (s2.ZOrderPosition > s.ZOrderPosition)
                {

                    s2.ZOrder(MsoZOrderCmd.msoSendBackward);

                }

                s.Delete();

            }


            for (int i = 0; i < shaps.Count; i++)
            {

                Shape sp = shaps[i];

                if (sp.Type == MsoShapeType.msoFreeform)
                {

                    for (int j = 1; j <= sp.Nodes.Count; j++)
                    {

                        // Only the first curve node of each new freeform is moved, by 0.001 in x
                        // through SetPosition; freeforms without curves are left untouched.
                        if (sp.Nodes[j].SegmentType == MsoSegmentType.msoSegmentCurve)
                        {

                            float px = 0;

                            float py = 0;

                            PpExtensions.PointF(sp.Nodes[j], ref px, ref py);

                            px += 0.001f;

                            sp.Nodes.SetPosition(j, px, py);

                            break;

                        }

                    }

                }

            }


            MessageBox.Show("完成");

        }

        #endregion


        #region 节点平均分布

        /// <summary>

        /// 使矢量对象的直线端点在一条直线上均匀分布

        /// </summary>

        public void UniformSegmentLineNodes()
        {

            // Evens out runs of nearly collinear line nodes in every selected autoshape or
            // freeform, including the direct members of selected groups. The inner nodes of each
            // run are spaced evenly between the run's two end nodes.
            Selection sel = Addin.app.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {

                MessageBox.Show("请选择矢量形状");

                return;

            }


            ShapeRange sr = sel.ShapeRange;

            if (sel.HasChildShapeRange) sr = sel.ChildShapeRange;


            List<Shape> slist = new List<Shape>();

            foreach (Shape s in sr)
            {

                // Groups are opened one level only. Their direct autoshape and freeform members
                // are used, while nested groups and other member types are skipped.
                if (s.Type == MsoShapeType.msoGroup)
                {
                    foreach (Shape item in s.GroupItems)
                    {
                        if (item.Type == MsoShapeType.msoAutoShape || item.Type == MsoShapeType.msoFreeform)
                        {
                            slist.Add(item);
                        }
                    }


                }
                else
                {
                    if (s.Type == MsoShapeType.msoAutoShape || s.Type == MsoShapeType.msoFreeform)

                    {

                        slist.Add(s);

                    }
                }



            }


            if (slist.Count == 0)
            {

                MessageBox.Show("请选择矢量形状");

                return;

            }


            foreach (Shape s in slist)
            {
                if (s.Type == MsoShapeType.msoAutoShape)
                    PpExtensions.ConvertToFreeform(s, true, false);


                // segmentTypes is read at node numbers 1 to Nodes.Count, the same numbering as
                // s.Nodes, so it must hold at least Nodes.Count + 1 entries.
                List<PpSegmentType> segmentTypes = PpXml.MelviniaSegmentTypeList(s);

                List<ShapeNode> runNodes = new List<ShapeNode>();


                // runNodes collects a run of consecutive line endpoints that lie roughly on one
                // straight line. Whenever the run ends, its inner points are spread evenly and
                // runNodes is cleared.
                for (int i = 1; i <= s.Nodes.Count; i++)
                {

                    // A MoveTo or Control node ends the current run, whatever its length. A MoveTo
                    // starts the next run at itself. A Control is the first of two control points,
                    // so i jumps by 2 to the curve's end point, which starts the next run and
                    // keeps runNodes consecutive.
                    if (segmentTypes[i] == PpSegmentType.MoveTo || segmentTypes[i] == PpSegmentType.Control)
                    {

                        // startIndex is the node index of runNodes[0]. Because runNodes holds the
                        // runNodes.Count nodes just before i, that index is i - runNodes.Count.
                        UniformSegmentLineNodes(s, i - runNodes.Count, runNodes);

                        if (segmentTypes[i] == PpSegmentType.MoveTo) runNodes.Add(s.Nodes[i]);

                        else if (segmentTypes[i] == PpSegmentType.Control)
                        {

                            i += 2;

                            runNodes.Add(s.Nodes[i]);

                        }

                    }

                    else
                    {

                        // A run's first two nodes are taken without a test, because a direction
                        // needs two points.
                        if (runNodes.Count <= 1) runNodes.Add(s.Nodes[i]);

                        else
                        {

                            float x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0;
                            PpExtensions.PointF(runNodes[runNodes.Count - 2], ref x1, ref y1);
                            PpExtensions.PointF(runNodes[runNodes.Count - 1], ref x2, ref y2);
                            PpExtensions.PointF(s.Nodes[i], ref x3, ref y3);
                            // a1 is the direction of the run's last segment and a2 the direction
                            // of the segment to node i.
                            double a1 = WelteRo.YHMath.Angle(x1, y1, x2, y2);
                            double a2 = WelteRo.YHMath.Angle(x2, y2, x3, y3);


                            // Directions within 5 of each other count as one line. The test above
                            // 355 catches pairs on either side of the wrap, e.g. 358 and 2 differ
                            // by 356.
                            if (Math.Abs(a1 - a2) < 5 || Math.Abs(a1 - a2) > 355) runNodes.Add(s.Nodes[i]);

                            else
                            {

                                // The corner ends this run and starts the next one.
                                ShapeNode corner = runNodes[runNodes.Count - 1];
                                // Example: if runNodes holds nodes 3 to 6 and node 7 turns,
                                // startIndex is 7 - 4 = 3. Nodes 4 and 5 are spread between 3 and
                                // 6, and the call clears runNodes before nodes 6 and 7 start the
                                // new run.
                                UniformSegmentLineNodes(s, i - runNodes.Count, runNodes);

                                runNodes.Add(corner);
                                runNodes.Add(s.Nodes[i]);

                            }

                        }


                    }

                }
                // The run still open at the last node is spread as well.
                UniformSegmentLineNodes(s, s.Nodes.Count + 1 - runNodes.Count, runNodes);


            }


            MessageBox.Show("完成");

        }


        /// <summary>

        /// 使矢量对象的直线段顶点坐标在一条直线上平均分布

        /// </summary>

        /// <param name="shape">待操作的矢量形状</param>

        /// <param name="startIndex">进行均匀分布处理的节点坐标段 开始顶点</param>

        /// <param name="nodes">待操作的节点对象</param>

        private void UniformSegmentLineNodes(Shape shape, int startIndex, List<ShapeNode> nodes)
        {

            // Fewer than three nodes leave no inner node to move. The list is still cleared below,
            // which the callers rely on to begin the next run.
            if (nodes.Count >= 3)
            {

                float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
                PpExtensions.PointF(nodes[0], ref x1, ref y1);
                PpExtensions.PointF(nodes[nodes.Count - 1], ref x2, ref y2);


                // The step is the total offset divided by the number of gaps. Example: ends (0,0)
                // and (6,0) with four nodes give ox = 2, so nodes startIndex+1 and startIndex+2
                // move to (2,0) and (4,0) while both ends stay.
                float ox = (x2 - x1) / (nodes.Count - 1);

                float oy = (y2 - y1) / (nodes.Count - 1);


                for (int i = 1; i <= nodes.Count - 2; i++)
                {

                    // Positions are set by node number, so nodes must be the consecutive nodes
                    // that begin at startIndex.
                    shape.Nodes.SetPosition(startIndex + i, x1 + ox * i, y1 + oy * i);

                }

            }


            nodes.Clear();

        }

        #endregion


        #region 节点歪斜

        /// <summary>

        /// 顶点歪斜

        /// </summary>

        public void NodesSkewing()
        {

            Selection sel = App.ActiveWindow.Selection;


            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {

                MessageBox.Show("请选择矢量形状后执行此操作");

                return;

            }


            // Only the first shape of the selection is type-checked; the form receives App and
            // works from there.
            if (sel.ShapeRange[1].Type != MsoShapeType.msoAutoShape && sel.ShapeRange[1].Type != MsoShapeType.msoFreeform)
            {

                MessageBox.Show("请选择矢量形状后执行此操作");

                return;

            }


            FrmNodeSkewing frm = new FrmNodeSkewing(App);
            frm.Show(AppCache.NativeWindow);

        }

        #endregion


        #region 节点加倍

        /// <summary>

        /// 在选中的顶点间添加顶点（每个线段的中间）

        /// </summary>

        public void NodesCountDouble()
        {

            Selection sel = App.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {

                MessageBox.Show("请选择矢量对象");

                return;

            }


            ShapeRange sr = sel.ShapeRange;

            if (sel.HasChildShapeRange) sr = sel.ChildShapeRange;

            List<Shape> shapeList = new List<Shape>();

            foreach (Shape s in sr)
            {

                if (s.Type == MsoShapeType.msoAutoShape || s.Type == MsoShapeType.msoFreeform)
                {

                    if (s.Type == MsoShapeType.msoAutoShape)
                    {

                        // Same insert-then-delete round trip as in ReverseNodesOrder, leaving the
                        // node list as it was.
                        s.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);

                        s.Nodes.Delete(2);

                    }


                    shapeList.Add(s);

                }

            }


            for (int i = 0; i < shapeList.Count; i++)
            {

                Shape s = shapeList[i];

                float x = 0;

                float y = 0, x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0;

                double x0 = x, y0 = y;


                // Nodes.Count is reread on each pass, so nodes inserted here extend the loop. Node
                // n+1's segment type tells what kind of segment runs from n to n+1.
                for (int n = 1; n < s.Nodes.Count; n++)
                {


                    if (s.Nodes[n + 1].SegmentType == MsoSegmentType.msoSegmentLine)
                    {

                        PpSegmentLine.Points(s, n, ref x1, ref y1, ref x2, ref y2);

                        float midX = (x1 + x2) / 2f;

                        float midY = (y1 + y2) / 2f;

                        // Insert places the midpoint after node n, and n++ steps over it so the
                        // next pass starts at the old n+1. Example: A(0,0) and B(10,0) become A,
                        // (5,0), B.
                        s.Nodes.Insert(n, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, midX, midY);

                        n++;

                    }

                    else
                    {

                        // Fills in the start (x1,y1), the two control points and the end (x,y) of
                        // the curve that begins at node n.
                        PpBezierCurve.Points(s, n, ref x1, ref y1, ref x2, ref y2, ref x3, ref y3, ref x, ref y);

                        WelteRo.BezierCurve bz = new WelteRo.BezierCurve(x1, y1, x2, y2, x3, y3, x, y);

                        double length = bz.Length;


                        x0 = x1; y0 = y1;

                        float t = 0;

                        double sum = 0;


                        // t moves in 0.001 steps while the chord lengths are summed until half the
                        // curve's length is passed. This places t near the arc-length midpoint
                        // rather than at 0.5. A zero-length curve never enters the loop and leaves
                        // t at 0.
                        while (sum < length / 2d)
                        {

                            double prevX = x0, prevY = y0;

                            t += 0.001f;

                            x0 = WelteRo.BezierCurve.Bezier3(x1, x2, x3, x, t);

                            y0 = WelteRo.BezierCurve.Bezier3(y1, y2, y3, y, t);

                            double dx = x0 - prevX, dy = y0 - prevY;

                            double d = Math.Sqrt(dx * dx + dy * dy);

                            sum += d;

                        }


                        float[] data = new float[10];

                        // As used below, data holds the first half's two control points and end
                        // point, then the second half's two control points; the second half ends
                        // at the old end (x,y).
                        Bezier.BezierInsertPoint(new float[] { x1, y1, x2, y2, x3, y3, x, y }, t, out data);


                        float nx1, ny1, nx2, ny2, nx3, ny3, nx4, ny4, nx, ny;

                        nx1 = data[0]; ny1 = data[1];

                        nx2 = data[2]; ny2 = data[3];

                        nx3 = data[4]; ny3 = data[5];

                        nx4 = data[6]; ny4 = data[7];

                        nx = data[8]; ny = data[9];


                        s.Nodes.Insert(n, MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, nx1, ny1,
                            nx2, ny2, nx3, ny3);

                        // After the first Insert, the three new nodes follow n, so n+3 is the new
                        // midpoint and the second curve is inserted after it.
                        n += 3;

                        s.Nodes.Insert(n, MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner,
                            nx4, ny4, nx, ny, x, y);


                        n += 2;

                        // In the four-node case (start 1, controls 2 and 3, end 4), n is 6 here
                        // and the new end is node 7. Node 8, deleted here, is the original first
                        // control point.
                        s.Nodes.Delete(n + 2);

                    }


                }


            }

        }

        #endregion


        #region 添加顶点

        /// <summary>

        /// 在矢量对象上添加顶点

        /// </summary>

        public void AddShapeNode()
        {

            FrmAddShapeNodes frm = new FrmAddShapeNodes();

            frm.Show(AppCache.NativeWindow);

        }

        #endregion


        #region 去除顶点


        /// <summary>

        /// 快速删除无用的顶点（一系列）

        /// </summary>

        public void FastDeleteNodes()
        {

            // Same replace-if-fewer-nodes path as the form-driven variant, with disOption turned
            // on and an angle of 30 instead of the default 60.
            DeleteNodes(0.5d, true, 15d, 30d, "corner");

        }


        /// <summary>
        /// Builds a simplified copy of the first selected shape through
        /// ShapeMethod.DeleteNodesOnSameStraightLine, passing every parameter through unchanged.
        /// The copy replaces the original only when it has fewer nodes.
        /// </summary>
        private void DeleteNodes(double accuracy = 0.5d
            , bool disOption = false, double dis = 15d, double angle = 60d
            , string angleOption = "corner")
        {

            Selection sel = App.ActiveWindow.Selection;

            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {

                Shape s = sel.ShapeRange[1];

                Shape simplified = ShapeMethod.DeleteNodesOnSameStraightLine(s, accuracy, disOption, dis, angle, angleOption);

                if (simplified != null)
                {

                    int oldCount = s.Nodes.Count;

                    int newCount = simplified.Nodes.Count;

                    // Example: 40 nodes before and 31 after report 9 removed nodes and leave the
                    // copy selected.
                    if (oldCount > newCount)
                    {

                        s.Delete();

                        simplified.Select();

                        MessageBox.Show(string.Format("完成！ 共删除 {0} 个顶点", oldCount - newCount));

                    }

                    else
                    {


                        // A copy that saves no nodes is removed, so the slide keeps only the
                        // original.
                        simplified.Delete();

                        MessageBox.Show("没有减少顶点");

                    }

                }

                else
                {

                    MessageBox.Show("没有减少顶点");

                }

            }

            else
            {

                MessageBox.Show("请选择一个矢量形状");

            }

        }


        /// <summary>

        /// 删除形状的第一个节点（段）

        /// </summary>

        public void DeleteFirstNode()
        {

            Selection sel = App.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {

                MessageBox.Show("请选择一系列矢量形状");


                return;

            }


            ShapeRange sr = sel.ShapeRange;

            if (sel.HasChildShapeRange) sr = sel.ChildShapeRange;


            List<Shape> list = new List<Shape>();

            foreach (Shape item in sr)
            {

                if (item.Type == MsoShapeType.msoAutoShape || item.Type == MsoShapeType.msoFreeform)
                {

                    if (item.Type == MsoShapeType.msoAutoShape)
                    {

                        // Same insert-then-delete round trip as above, so node 1 of the unchanged
                        // list is what gets deleted below.
                        item.Nodes.Insert(1, MsoSegmentType.msoSegmentLine,

                            MsoEditingType.msoEditingCorner, 0, 0);

                        item.Nodes.Delete(2);

                    }

                    list.Add(item);

                }

            }


            foreach (Shape s in list)
            {

                // Shapes are collected first and edited afterwards; each one loses its first node.
                s.Nodes.Delete(1);

            }

        }

        /// <summary>

        /// 删除矢量的最后一个顶点

        /// </summary>

        public void DeleteLastNode()
        {

            Selection sel = App.ActiveWindow.Selection;

            List<Shape> shapes = MyExtensions.SelectionVecShapeRange(sel, true, false, false);
            foreach (Shape s in shapes)
            {

                if (s.Type == MsoShapeType.msoAutoShape)
                    PpExtensions.ConvertToFreeform(s, true, false);

                // A shape must keep at least one segment. With a line as the first segment it
                // needs more than 2 nodes; with a curve (a start plus three nodes) it needs more
                // than 4. && binds before ||, so each segment type is paired with its own count.
                if (((s.Nodes[2].SegmentType == MsoSegmentType.msoSegmentLine) && s.Nodes.Count > 2) ||

                    (s.Nodes[2].SegmentType == MsoSegmentType.msoSegmentCurve) && (s.Nodes.Count > 4))
                {

                    int n = s.Nodes.Count;

                    float x = 0, y = 0;

                    PpExtensions.PointF(s.Nodes[n], ref x, ref y);

                    s.Nodes.SetPosition(n, x - 5f, y - 5f);

                    s.Nodes.Delete(s.Nodes.Count);

                }

            }

        }

        #region Form相关


        /// <summary>

        /// 弹出 删除指定个顶点的窗体

        /// </summary>

        public void DeleteShapeNodes()
        {

            FrmDeleteNodes frm = new FrmDeleteNodes();

            frm.Show(AppCache.NativeWindow);

        }


        /// <summary>

        /// 弹出 删除在一条直线上形状的节点

        /// </summary>

        public void DeleteShapeNodesCount()
        {

            // The form gets DeleteNodes as a callback, so its settings run through the same
            // replace-if-fewer-nodes logic as FastDeleteNodes.
            FrmDeleteNodesCount frm = new FrmDeleteNodesCount(this.DeleteNodes);

            frm.Show(AppCache.NativeWindow);

        }

        #endregion

        #endregion

        #region 添加形状



        /// <summary>

        /// 添加正多边形

        /// </summary>

        public void AddRegularPolygon()
        {

            FrmRegularPolygon frm = new FrmRegularPolygon();
            frm.Show(AppCache.NativeWindow);

        }


        /// <summary>

        /// 添加螺旋线

        /// </summary>

        public void AddLuoxuanxian()
        {

            UI.ShapePages.FrmAddLuoxuanxian frm = new UI.ShapePages.FrmAddLuoxuanxian(App);
            frm.Show(AppCache.NativeWindow);

        }


        #region 画椭圆


        /// <summary>

        /// 画特定大小椭圆

        /// 所画椭圆的两个焦点 分别落在 两个指定的形状 的中心处

        /// </summary>

        public void DrawOvalr()
        {

            Selection sel = App.ActiveWindow.Selection;


            // Needs exactly two shapes; the centres are taken from their bounding boxes.
            if (sel.Type == PpSelectionType.ppSelectionShapes && sel.ShapeRange.Count == 2)
            {


                Shape s1 = sel.ShapeRange[1];

                Shape s2 = sel.ShapeRange[2];


                float y1 = s1.Top + s1.Height / 2;

                float x1 = s1.Left + s1.Width / 2;

                float y2 = s2.Top + s2.Height / 2;

                float x2 = s2.Left + s2.Width / 2;


                // r is the distance between the two centres, and the oval is a circle centred on
                // the first shape, so it passes through the second shape's centre. Example:
                // centres (0,0) and (3,4) give r = 5 and a 10 by 10 circle at left -5, top -5.
                float r = (float)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));


                Slide slide = App.ActiveWindow.View.Slide as Slide;

                Shape oval = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, x1 - r, y1 - r, r * 2, r * 2);

                // The fill is hidden so that shapes beneath the circle stay visible.
                oval.Fill.Visible = MsoTriState.msoFalse;

            }

            else
            {

                MessageBox.Show("请选择两个对象，以选择的第一个对象为圆心");

            }

        }


        /// <summary>

        /// 画特定大小椭圆

        /// 所画椭圆的长圆心 在 2个指定的形状 的 中心处

        /// </summary>

        public void DrawOvald()
        {

            Selection sel = App.ActiveWindow.Selection;


            if (sel.Type == PpSelectionType.ppSelectionShapes && sel.ShapeRange.Count == 2)
            {


                Shape s1 = sel.ShapeRange[1];

                Shape s2 = sel.ShapeRange[2];


                float y1 = s1.Top + s1.Height / 2;

                float x1 = s1.Left + s1.Width / 2;

                float y2 = s2.Top + s2.Height / 2;

                float x2 = s2.Left + s2.Width / 2;

                float cx = (x1 + x2) / 2, cy = (y1 + y2) / 2;

                // The centre is the midpoint of the two centres and the radius is half their
                // distance, so the two centres are the ends of a diameter. Example: (0,0) and
                // (6,8) give centre (3,4) and r = 5.
                float r = (float)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2)) / 2;


                Slide slide = App.ActiveWindow.View.Slide as Slide;

                Shape oval = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, cx - r, cy - r, r * 2, r * 2);

                oval.Fill.Visible = MsoTriState.msoFalse;

            }

            else
            {

                MessageBox.Show("请选择2个对象");

            }

        }


        /// <summary>

        /// 画特定大小椭圆

        /// </summary>

        public void DrawOval3p()
        {

            Selection sel = App.ActiveWindow.Selection;


            if (sel.Type == PpSelectionType.ppSelectionShapes && sel.ShapeRange.Count == 3)
            {


                Shape s1 = sel.ShapeRange[1];

                Shape s2 = sel.ShapeRange[2];

                Shape s3 = sel.ShapeRange[3];


                PointF p1 = new PointF(s1.Left + s1.Width / 2, s1.Top + s1.Height / 2);

                PointF p2 = new PointF(s2.Left + s2.Width / 2, s2.Top + s2.Height / 2);

                PointF p3 = new PointF(s3.Left + s3.Width / 2, s3.Top + s3.Height / 2);


                double a, b, c;

                // The perpendicular bisectors of p1-p2 and p1-p3 are expressed as line
                // coefficients and solved together. This gives the point equally far from all
                // three centres; with collinear centres the two lines are parallel.
                WelteRo.YHMath.MidPerpendicularLine(p1, p2, out a, out b, out c);


                double a1, b1, c1;

                WelteRo.YHMath.MidPerpendicularLine(p1, p3, out a1, out b1, out c1);


                PointF p = WelteRo.YHMath.SolveLinearEquation(a, b, c, a1, b1, c1);


                // The radius is the distance from that point to p1, so the circle passes through
                // all three centres.
                float r = (float)WelteRo.YHMath.Distance(p1, p);


                Slide slide = App.ActiveWindow.View.Slide as Slide;

                Shape oval = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, p.X - r, p.Y - r, r * 2, r * 2);

                oval.Fill.Visible = MsoTriState.msoFalse;

            }

            else
            {

                MessageBox.Show("请选择3个对象");

            }

        }


        /// <summary>

        /// 快速填充圆心

        /// </summary>

        public void AddCenterCircle()
        {
            FrmAddCenterCircle frm = new FrmAddCenterCircle(App);
            // The dialog is modal. Any result other than OK deletes the shapes the form placed as
            // a preview.
            DialogResult dr = frm.ShowDialog();
            if (dr != DialogResult.OK)
            {
                PpExtensions.Delete(frm.PreviewShapes);
            }

            // The form is disposed here unless it has already disposed itself.
            if (!frm.IsDisposed)
                frm.Dispose();

        }

        #endregion

        #endregion
    }
}

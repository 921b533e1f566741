/*
 * Draws a halftone dot grid over one selected PowerPoint picture, sizing each dot by the
 * brightness of the picture under it. The OK button starts DoWork on a background thread. DoWork
 * reads the settings into fields, makes a template dot shape on the slide, and calls
 * DotGridMethod. DotGridMethod exports the picture to PNG and samples one pixel per grid cell
 * through GetBright. It then either duplicates the template once per dot, or gathers node lists
 * from GetCircleNodes or GetShapeNodes/CloneList and merges them into one shape, with optional SVG
 * output. Control updates go back to the form through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Drawing.Drawing2D;
using System.Linq;
using WelteRo;
using System.Diagnostics;
using System.Threading;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using NetOffice.OfficeApi;

namespace MiriRen.UI
{
    public partial class FrmDotGridMultThread : Form
    {
        private NetOffice.PowerPointApi.Application app;
        /// <summary>
        /// Picture being halftoned. DoWork sets it from the active selection at the start of each
        /// run.
        /// </summary>
        private Shape selPicture = null;
        private float dotDiameter;
        private float dotRadius;
        /// <summary>
        /// Vector shape the user picked through the link label; it is used as the dot outline when
        /// the label no longer reads 圆形.
        /// </summary>
        private Shape dotShapeOrigin = null;
        /// <summary>
        /// Working template dot, made fresh on the slide by each DoWork run and deleted in its
        /// finally block.
        /// </summary>
        private Shape dotShape = null;
        private Image image = null;
        /// <summary>
        /// The exported picture resampled to the shape's size in points, so one pixel stands for
        /// one point of slide space.
        /// </summary>
        private Bitmap bitmap = null;
        /// <summary>
        /// Written by GetBright through its ref parameter with the sampled pixel; callers read its
        /// alpha to skip near-transparent cells.
        /// </summary>
        private Color c = Color.White;
        private float minRatio;
        private float maxRatio;
        private float minBright;
        private float maxBright;
        private int pRowsCount;
        private int pColumnsCount;
        /// <summary>
        /// Count of cells sampled so far in this run; it drives the progress bar and is reset in
        /// DoWork.
        /// </summary>
        private int totalIndex = 0;
        /// <summary>
        /// Top-left corners of each merged dot; their minimums place the merged shape, since
        /// merging alone does not set its position.
        /// </summary>
        private List<float> lefts = null;
        private List<float> tops = null;
        private Thread _doworkThread = null;

        public FrmDotGridMultThread(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();
            this.app = app;
            lbCount.Text = "";
        }
        #region 事件响应
        /// <summary>
        /// Right-clicking the shape caption switches back to the built-in circle dot.
        /// </summary>
        private void lbShape_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                lbShapeName.Text = "圆形";
            }
        }
        /// <summary>
        /// Accepts exactly one AutoShape or freeform as the dot outline. An AutoShape is converted
        /// to a freeform in place, so the user's own shape on the slide changes too.
        /// </summary>
        private void lbShapeName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var sel = app.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes || sel.ShapeRange.Count > 1)
            {
                MessageBox.Show("请选择一个矢量形状"); return;
            }
            var s = sel.ShapeRange[1];
            if (s.Type != MsoShapeType.msoAutoShape && s.Type != MsoShapeType.msoFreeform)
            {
                MessageBox.Show("请选择一个矢量形状"); return;
            }
            if (s.Type == MsoShapeType.msoAutoShape)
                s.ConvertToFreeform(true, false);
            dotShapeOrigin = s;
            lbShapeName.Text = dotShapeOrigin.Name;
        }

        /// <summary>
        /// The two brightness boxes limit each other, so the minimum can never exceed the maximum.
        /// If they become equal, GetBright's lower clamp makes every cell reach maxBright, so no
        /// dots are made and the ratio division is never reached.
        /// </summary>
        private void numMaxBright_ValueChanged(object sender, EventArgs e)
        {
            numMinBright.Maximum = numMaxBright.Value;
        }

        private void numMinBright_ValueChanged(object sender, EventArgs e)
        {
            numMaxBright.Minimum = numMinBright.Value;
        }

        private void picMaxBright_BackColorChanged(object sender, EventArgs e)
        {
            // Color.GetBrightness gives HSL lightness in 0..1. It is raised to the current lower
            // limit so that setting Value cannot fall below Minimum.
            decimal b = (decimal)picMaxBright.BackColor.GetBrightness();
            numMaxBright.Value = b < numMaxBright.Minimum ? numMaxBright.Minimum : b;
        }

        private void picMinBright_BackColorChanged(object sender, EventArgs e)
        {
            decimal b = (decimal)picMinBright.BackColor.GetBrightness();
            // Lowered to the current upper limit for the same reason as the maximum picker.
            numMinBright.Value = b > numMinBright.Maximum ? numMinBright.Maximum : b;
        }

        /// <summary>
        /// Independent dots are separate shapes with no merged path, so SVG export is switched off
        /// and locked while this is checked.
        /// </summary>
        private void cbIndependent_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIndependent.Checked)
            {
                cbExportAsSvg.Checked = false;
                cbExportAsSvg.Enabled = false;
            }
            else cbExportAsSvg.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var sel = app.ActiveWindow.Selection;
            // Only one selected shape is accepted. A selection of type shapes holds at least one
            // shape, so index 1 is always valid here.
            if (sel.Type != PpSelectionType.ppSelectionShapes || sel.ShapeRange.Count > 1)
            {
                MessageBox.Show("请选择一个图片类型的对象"); return;
            }
            var s = sel.ShapeRange[1];

            // Using the dot shape as the picture is allowed only after the user confirms.
            if (s != dotShapeOrigin || MessageBox.Show("所选图片与点阵形状相同，是否继续？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                btnOK.Enabled = false;
                btnExit.Text = "停止";
                // Runs in the background so the form stays responsive and the Stop button can
                // still be clicked.
                _doworkThread = new Thread(DoWork);
                _doworkThread.IsBackground = true;
                _doworkThread.Start();
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            // While a run is active, this button reads 停止 and aborts the worker instead of closing
            // the form.
            if (btnExit.Text == "停止")
            {
                if (_doworkThread != null)
                {
                    // The abort surfaces in DoWork as a ThreadAbortException. Its finally block
                    // then deletes the template and restores both buttons.
                    _doworkThread.Abort();
                    this.Invoke(new Action(() => barProgress.Value = 0));
                    this.Invoke(new Action(() => btnOK.Enabled = true));
                    btnExit.Text = "退出";
                }
            }
            else
            {
                Close();
            }
        }
        #endregion
        #region 方法
        private void DoWork()
        {
            // Settings are read once here and held in fields so that GetBright, GetShapeNodes and
            // the ratio formula all see the same values for the whole run.
            var sel = app.ActiveWindow.Selection;
            selPicture = sel.ShapeRange[1];
            dotDiameter = (float)numDiameter.Value;
            dotRadius = dotDiameter / 2;
            totalIndex = 0;
            minRatio = (float)numMinRatio.Value;
            maxRatio = (float)numMaxRatio.Value;
            minBright = (float)numMinBright.Value;
            maxBright = (float)numMaxBright.Value;
            var slide = app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;
            #region 线程过时的方式
            if (lbShapeName.Text == "圆形")
            {
                // Circle template, dotDiameter wide and high. It is placed over the picture
                // because independent mode duplicates it there.
                dotShape = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 0, 0, dotDiameter, dotDiameter);
                dotShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                dotShape.Nodes.Delete(2);
                dotShape.LockAspectRatio = MsoTriState.msoTrue;
                dotShape.Left = selPicture.Left;
                dotShape.Top = selPicture.Top;
            }
            else
            {
                // Works on a pasted copy, so the resizing below and in DotGridMethod leaves the
                // user's shape untouched.
                dotShapeOrigin.Copy();
                dotShape = slide.Shapes.Paste()[1];
                // Placed at the origin, so the node coordinates GetShapeNodes reads later need
                // only the cell's left and top added.
                dotShape.Left = 0;
                dotShape.Top = 0;
                // Unlocked to force a square of dotDiameter, then locked again so later Width
                // changes scale the height with it.
                dotShape.LockAspectRatio = MsoTriState.msoFalse;
                dotShape.Width = dotDiameter;
                dotShape.Height = dotDiameter;
                dotShape.LockAspectRatio = MsoTriState.msoTrue;
            }

            try
            {
                int dotCount = 0;
                this.Invoke(new Action(() => lbCount.Text = "已生成的点的数量："));
                Stopwatch sw = new Stopwatch();
                sw.Start();
                DotGridMethod(selPicture, ref dotCount, cbExportAsSvg.Checked);
                sw.Stop();
                // Integer division truncates the time to whole seconds, for example 2500 ms shows
                // as 2.
                this.Invoke(new Action(() => lbCount.Text = string.Format("已生成的点的数量：{0},用时：{1}s", dotCount, sw.ElapsedMilliseconds / 1000)));
            }
            // 停止 aborts the thread; that ends the run without a message.
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
            }
            finally
            {
                // Removes the template so only the generated dots stay on the slide, whether the
                // run finished, failed or was aborted.
                if (dotShape != null) { dotShape.Delete(); dotShape = null; }
                this.Invoke(new Action(() => btnOK.Enabled = true));
                this.Invoke(new Action(() => btnExit.Text = "退出"));
            } 
            #endregion
        }

        /// <summary>
        /// 网格方法
        /// </summary>
        /// <param name="selPicture"></param>
        /// <param name="dotCount"></param>
        /// <param name="exportAsSvg"></param>
        private void DotGridMethod(Shape selPicture, ref int dotCount, bool exportAsSvg)
        {
            //把所选图片导出到本地
            string filePath = Path.Combine(LPath.SubAppFolder(@"cahce\image"), DateTime.Now.ToFileTime() + ".png");
            // The file name comes from the current file time, which keeps names from clashing
            // between runs.
            selPicture.Export(filePath, PpShapeFormat.ppShapeFormatPNG);
            image = Image.FromFile(filePath);
            // Sizes are truncated to whole pixels, for example a 200.6 pt wide picture gives a 200
            // px bitmap.
            bitmap = new Bitmap(image, (int)selPicture.Width, (int)selPicture.Height);

            int width = bitmap.Width;
            int height = bitmap.Height;
            // Cell counts are rounded to the nearest whole number. With diameter 5, a width of 202
            // gives 40.9, so 40 columns; a width of 203 gives 41.1, so 41 columns.
            pRowsCount = (int)((float)height / dotDiameter + 0.5);
            pColumnsCount = (int)((float)width / dotDiameter + 0.5);
            List<List<PpShapeNode>> nodes = new List<List<PpShapeNode>>();
            // GetBright runs once per cell, so totalIndex ends equal to this maximum.
            int totalCount = pRowsCount * pColumnsCount;
            this.Invoke(new Action(() => barProgress.Maximum = totalCount));
            float pCenterX = 0;
            float pCenterY = 0;
            float bright = 0;
            float ratio = 0;
            lefts = new List<float>();
            tops = new List<float>();
            if (cbIndependent.Checked)
            {
                for (int j = 0; j < pRowsCount; j++)
                {
                    for (int i = 0; i < pColumnsCount; i++)
                    {
                        bright = GetBright(j, i, ref pCenterX, ref pCenterY, ref c);
                        // Near-transparent pixels and cells at or above maxBright produce no dot.
                        if (c.A < 10 || bright >= maxBright) continue;
                        // Each dot is its own duplicate of the template with no outline.
                        var dot = dotShape.Duplicate()[1];
                        dot.Line.Visible = MsoTriState.msoFalse;

                        // Linear map from brightness to size: minBright gives maxRatio and
                        // maxBright gives minRatio. With ratios 0.1 and 1 over brightness 0..1, a
                        // brightness of 0.5 gives -0.9*0.5+1 = 0.55.
                        ratio = (minRatio - maxRatio) / (maxBright - minBright) * (bright - minBright) + maxRatio;
                        dot.Width = ratio * dotDiameter;
                        // The template's box is square with its aspect ratio locked, so half the
                        // width also serves as half the height when centring vertically.
                        dot.Left = pCenterX - dot.Width / 2 + selPicture.Left;
                        dot.Top = pCenterY - dot.Width / 2 + selPicture.Top;
                        dotCount++;
                    }
                }
            }
            else
            {
                if (lbShapeName.Text == "圆形")
                {
                    for (int j = 0; j < pRowsCount; j++)
                    {
                        for (int i = 0; i < pColumnsCount; i++)
                        {
                            bright = GetBright(j, i, ref pCenterX, ref pCenterY, ref c);
                            if (c.A < 10 || bright >= maxBright) continue;

                            ratio = (minRatio - maxRatio) / (maxBright - minBright) * (bright - minBright) + maxRatio;
                            // Circle outlines are generated directly from the centre and scaled
                            // radius, without reading any shape nodes.
                            nodes.Add(GetCircleNodes(pCenterX, pCenterY, ratio * dotRadius));
                            lefts.Add(selPicture.Left + pCenterX - (ratio * dotRadius));
                            tops.Add(selPicture.Top + pCenterY - (ratio * dotRadius));
                            dotCount++;
                        }
                    }
                }
                else
                {
                    // Outlines are cached by rounded brightness, so the template is resized and
                    // its nodes read at most once per brightness value. Each other cell reuses a
                    // cached outline, shifted.
                    Dictionary<float, List<PpShapeNode>> pShape_tmp = new Dictionary<float, List<PpShapeNode>>();
                    List<float> lstbright = new List<float>();
                    List<int> lstRow = new List<int>();
                    List<int> lstColumn = new List<int>();
                    #region 拉伸方式
                    for (int j = 0; j < pRowsCount; j++)
                    {
                        for (int i = 0; i < pColumnsCount; i++)
                        {
                            bright = GetBright(j, i, ref pCenterX, ref pCenterY, ref c);
                            if (c.A < 10 || bright >= maxBright) continue;

                            ratio = (minRatio - maxRatio) / (maxBright - minBright) * (bright - minBright) + maxRatio;
                            // The first cell at each brightness records its row and column in
                            // three parallel lists. The lists keep the same order as the
                            // dictionary, so IndexOf finds the reference cell.
                            if (!pShape_tmp.Keys.Contains(bright))
                            {
                                // With the aspect ratio locked, setting Width also scales the
                                // template's height.
                                dotShape.Width = ratio * dotDiameter;

                                float left = pCenterX - dotShape.Width / 2 + selPicture.Left;
                                float top = pCenterY - dotShape.Width / 2 + selPicture.Top;
                                lstbright.Add(bright);
                                lstRow.Add(j);
                                lstColumn.Add(i);
                                //分割成独立的节点集合，避免拉伸
                                pShape_tmp.Add(bright, GetShapeNodes(left, top));
                            }
                            int index = lstbright.IndexOf(bright);
                            // Shifts by whole cells from the reference cell. Example: reference
                            // cell at column 3 and current cell at column 7 with diameter 5 gives
                            // offsetX 20.
                            float offsetX = (i - lstColumn[index]) * dotDiameter;
                            float offsetY = (j - lstRow[index]) * dotDiameter;
                            //克隆节点组成一个集合
                            nodes.Add(CloneList(pShape_tmp[bright], offsetX, offsetY));
                            lefts.Add(pCenterX - ratio * dotDiameter / 2 + selPicture.Left);
                            tops.Add(pCenterY - ratio * dotDiameter / 2 + selPicture.Top);
                            dotCount++;
                        }
                    } 
                    #endregion
                }

                // Merging and positioning apply only to the non-independent modes, because
                // independent dots already exist as separate shapes.
                var slide = app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;
                Shape newShape = null;
                this.Invoke(new Action(() =>
                {
                    // The merge runs on the form's thread through Invoke, and the worker waits for
                    // it to finish.
                    newShape = ShapeMethod.MergeShapesByXml(slide, nodes);
                }));
                newShape.Left = lefts.Min();
                newShape.Top = tops.Min();
                newShape.Line.Visible = MsoTriState.msoFalse;
                if (exportAsSvg) ExportSvg(newShape, nodes);
            }
            // Image.FromFile keeps the file open until the image is disposed, so both images are
            // disposed before the temporary PNG is deleted.
            image.Dispose();
            bitmap.Dispose();
            File.Delete(filePath);
        }
        /// <summary>
        /// Samples the pixel at the centre of cell (row j, column i), returns its brightness, and
        /// passes the centre back through cx and cy. It also advances the progress bar for each
        /// cell.
        /// </summary>
        private float GetBright(int j, int i, ref float cx, ref float cy, ref Color c)
        {
            totalIndex++;
            this.Invoke(new Action(() =>
            {
                barProgress.Value = totalIndex;
                barLbRowIndex.Text = string.Format("行:{0}/{1}", j + 1, pRowsCount);
            }));
            // Centre of the cell. Example: diameter 4 and column 50 gives cx = 2 + 200 = 202.
            cx = dotRadius + dotDiameter * i;
            cy = dotRadius + dotDiameter * j;
            // A centre exactly on the far edge, such as 202 in a 202 px bitmap, is moved back one
            // pixel so GetPixel stays in range.
            if (cx == bitmap.Width) cx--;
            if (cy == bitmap.Height) cy--;
            c = bitmap.GetPixel((int)cx, (int)cy);

            // Rounded to two decimals, which limits custom-shape mode to about a hundred distinct
            // cache keys. Values below minBright are raised to it, so the ratio never exceeds
            // maxRatio.
            float bright = (float)Math.Round(c.GetBrightness(), 2);
            bright = bright < minBright ? minBright : bright;
            return bright;
        }
        /// <summary>
        /// 克隆节点集合
        /// </summary>
        /// <param name="oList">被克隆的原结合</param>
        /// <param name="offsetx">克隆后x坐标需要偏移的值</param>
        /// <param name="offsety">克隆后y坐标需要偏移的值</param>
        /// <returns></returns>
        public List<PpShapeNode> CloneList(List<PpShapeNode> oList,float offsetx,float offsety)
        {
            // Builds new nodes rather than moving the originals, so the cached outline in the
            // dictionary stays unchanged.
            List<PpShapeNode> nList = new List<PpShapeNode>();
            oList.ForEach(n => nList.Add(new PpShapeNode(n.SegmentType, n.X + offsetx, n.Y + offsety)));
            return nList;
        }
        /// <summary>
        /// Reads the current template's outline as absolute node lists, with left and top added to
        /// every point.
        /// </summary>
        public List<PpShapeNode> GetShapeNodes(float left, float top)
        {
            List<PpShapeNode> pathNodeList = new List<PpShapeNode>();
            #region 初始化局部变量
            //坐标x,y，起始结束坐标
            float x = 0, y = 0, ex = 0, ey = 0;
            float x1 = 0, y1 = 0, x2 = 0, y2 = 0;
            #endregion
            //节点的坐标集合
            PpExtensions.PointF(dotShape.Nodes[1], ref x, ref y);
            x += left;
            y += top;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.MoveTo, x, y));
            // Stops before the last node. Line nodes are copied as they are; any other node starts
            // a cubic segment whose two control points and end point come from
            // PpBezierCurve.Points.
            for (int i = 2; i < dotShape.Nodes.Count; i++)
            {
                if (dotShape.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    PpExtensions.PointF(dotShape.Nodes[i], ref x, ref y);
                    x += left;
                    y += top;
                    pathNodeList.Add(new PpShapeNode(PpSegmentType.Line, x, y));
                    continue;
                }
                PpBezierCurve.Points(dotShape, i - 1, ref x, ref y, ref x1, ref y1, ref x2, ref y2, ref ex, ref ey);
                x += left;
                x1 += left;
                x2 += left;
                ex += left;
                y += top;
                y1 += top;
                y2 += top;
                ey += top;
                pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, x1, y1));
                pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, x2, y2));
                pathNodeList.Add(new PpShapeNode(PpSegmentType.CurveCorner, ex, ey));
                // Together with the loop's own increment, this steps past the segment's two
                // control nodes to the next segment's end node.
                i += 2;
            }
            return pathNodeList;
        }
        /// <summary>
        /// Builds a circle from four cubic Bézier quarter arcs, going from the leftmost point to
        /// the top, right, bottom and back. Each control point is offset from an axis point by
        /// 0.552 times the radius, the usual constant for matching a quarter circle. Example:
        /// radius 10 gives offsets of 5.52.
        /// </summary>
        public List<PpShapeNode> GetCircleNodes(float centerX, float centerY, float radius)
        {
            List<PpShapeNode> pathNodeList = new List<PpShapeNode>();

            float left = 0;
            float top = centerY;
            float c = radius * 0.552f;
            left = centerX - radius;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.MoveTo, left, top));
            top = centerY - c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));

            left = centerX - c;
            top = centerY - radius;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));
            left = centerX;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.CurveCorner, left, top));
            left = centerX + c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));
            left = centerX + radius;
            top = centerY - c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));
            top = centerY;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.CurveCorner, left, top));
            top = centerY + c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));

            left = centerX + c;
            top = centerY + radius;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));
            left = centerX;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.CurveCorner, left, top));
            left = centerX - c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));

            left = centerX - radius;
            top = centerY + c;
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Control, left, top));
            left = centerX - radius;
            top = centerY;
            // The last arc ends with a Close node at the start point, which closes the path.
            pathNodeList.Add(new PpShapeNode(PpSegmentType.Close, left, top));

            return pathNodeList;
        }

        private void ExportSvg(Shape newShape, List<List<PpShapeNode>> nodes)
        {
            #region 导出svg
            XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", null));
            XNamespace xn = "http://www.w3.org/2000/svg";//文件存储空间
            XElement svg = new XElement(xn + "svg");
            // The canvas is twice the merged shape's size in points, which leaves room for the
            // 10-unit shift GetSvgPath adds.
            svg.Add(new XAttribute("width", ((int)(newShape.Width * 2)).ToString()));
            svg.Add(new XAttribute("height", ((int)(newShape.Height * 2)).ToString()));
            svg.Add(new XAttribute("version", "1.1"));
            xdoc.Add(svg);
            foreach (var n in nodes)
            {
                XElement path = new XElement(xn + "path");
                path.Add(new XAttribute("fill", "#5993C9"));
                path.Add(new XAttribute("stroke", "none"));
                // A placeholder value; the real path data is written on the next statement but
                // one.
                path.Add(new XAttribute("d", "M"));
                svg.Add(path);
                path.Attribute("d").Value = GetSvgPath(n);
            }

            //保存路径
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog1.Filter = "SVG文件|*.svg|所有文件|*.*";
            saveFileDialog1.FileName = newShape.Name;
            saveFileDialog1.Title = "请选择要保存的SVG文件名称";

            //弹出选择保存位置的界面
            this.Invoke(new Action(() =>
            {
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    xdoc.Save(saveFileDialog1.FileName);
                    MessageBox.Show("保存成功");
                }
            }));
            #endregion
        }

        /// <summary>
        /// 获取SVG的Path的Data
        /// </summary>
        /// <param name="pathNodes"></param>
        /// <returns></returns>
        private string GetSvgPath(List<PpShapeNode> pathNodes)
        {
            StringBuilder path_d = new StringBuilder();
            //坐标x,y，起始结束坐标
            double x = 0, y = 0, c1x = 0, c1y = 0;
            double c2x = 0, c2y = 0, ex = 0, ey = 0;

            // Every coordinate is shifted by 10 on both axes. A Control node consumes the two
            // nodes after it as one C command. If the third of those is a Close node, Z is
            // appended to close the subpath.
            for (int i = 0; i < pathNodes.Count; i++)
            {
                switch (pathNodes[i].SegmentType)
                {
                    case PpSegmentType.MoveTo:
                        path_d.AppendFormat("M {0} {1} ", pathNodes[i].X + 10, pathNodes[i].Y + 10);
                        break;
                    // End nodes are drawn as straight lines, like Line nodes.
                    case PpSegmentType.End:
                    case PpSegmentType.Line:
                        path_d.AppendFormat("L {0} {1} ", pathNodes[i].X + 10, pathNodes[i].Y + 10);
                        break;
                    case PpSegmentType.Control:
                        c1x = pathNodes[i].X + 10;
                        c1y = pathNodes[i].Y + 10;
                        c2x = pathNodes[i + 1].X + 10;
                        c2y = pathNodes[i + 1].Y + 10;
                        ex = pathNodes[i + 2].X + 10;
                        ey = pathNodes[i + 2].Y + 10;
                        path_d.AppendFormat("C {0} {1} {2} {3} {4} {5} ", c1x, c1y, c2x, c2y, ex, ey);
                        i += 2;
                        if (pathNodes[i].SegmentType == PpSegmentType.Close) path_d.AppendFormat(" Z");
                        break;
                    case PpSegmentType.Close:
                        path_d.AppendFormat("L {0} {1} Z ", pathNodes[i].X + 10, pathNodes[i].Y + 10);
                        break;
                    default:
                        break;
                }
            }
            return path_d.ToString();
        }
        #endregion
    }
}

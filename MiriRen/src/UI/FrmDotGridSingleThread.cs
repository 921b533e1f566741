/*
 * Turns the one selected picture on the active slide into a halftone grid of dots in PowerPoint.
 * The picture is exported to a temporary PNG, resampled so one pixel equals one point, and sampled
 * at the centre of each grid cell. Each cell's brightness picks a dot scale between the max and
 * min ratios, and cells that are nearly transparent or at or above the max brightness are skipped.
 * In independent mode every dot is a duplicate of a temporary template shape; otherwise each dot
 * becomes a node list, all lists are merged into one shape through ShapeMethod.MergeShapesByXml,
 * and that result can be saved as SVG. DoWork fills the shared fields (template shape, bitmap,
 * sizes, limits) that DotGridMethod, GetBright and GetShapeNodes then read.
 */
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WelteRo;
using WelteRo.UIControls;

namespace MiriRen.UI
{
    public partial class FrmDotGridSingleThread : Form
    {
        /// <summary>
        /// PowerPoint instance taken from Addin.app in the constructor; every selection and slide
        /// lookup in this form goes through it.
        /// </summary>
        private NetOffice.PowerPointApi.Application app;
        public FrmDotGridSingleThread()
        {
            InitializeComponent();
            app = Addin.app;
        }
        private void DotGrid2_Load(object sender, EventArgs e)
        {

        }
        private void DotGrid2_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #region FormEvents
        /// <summary>
        /// The two brightness spinners bound each other so that min never exceeds max: raising or
        /// lowering max moves the ceiling of min.
        /// </summary>
        private void numMaxBright_ValueChanged(object sender, EventArgs e)
        {
            numMinBright.Maximum = numMaxBright.Value;
        }

        /// <summary>
        /// Mirror of the handler above: min sets the floor of max.
        /// </summary>
        private void numMinBright_ValueChanged(object sender, EventArgs e)
        {
            numMaxBright.Minimum = numMinBright.Value;
        }

        /// <summary>
        /// GetBrightness gives 0 to 1; the value is raised to the spinner's Minimum because
        /// NumericUpDown throws when Value is set outside its range, which the min spinner's value
        /// would otherwise allow.
        /// </summary>
        private void picMaxBright_BackColorChanged(object sender, EventArgs e)
        {
            decimal v = (decimal)picMaxBright.BackColor.GetBrightness();
            numMaxBright.Value = v < numMaxBright.Minimum ? numMaxBright.Minimum : v;
        }

        /// <summary>
        /// Same as the max picker, but capped at the spinner's Maximum, which equals the current
        /// max brightness.
        /// </summary>
        private void picMinBright_BackColorChanged(object sender, EventArgs e)
        {
            decimal v = (decimal)picMinBright.BackColor.GetBrightness();
            numMinBright.Value = v > numMinBright.Maximum ? numMinBright.Maximum : v;
        }

        /// <summary>
        /// Accepts only a single freeform or autoshape; an autoshape is first passed to
        /// PpExtensions.ConvertToFreeform, then stored as dotShapeOrigin. The label's text becomes
        /// the shape's name, and DoWork and DotGridMethod choose the built-in circle by comparing
        /// this text with "圆形" alone.
        /// </summary>
        private void lbShapeName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count > 1)
            {
                MessageBox.Show("请选择一个矢量形状");
                return;
            }
            Shape shapeTemp = selection.ShapeRange[1];
            if (shapeTemp.Type != MsoShapeType.msoFreeform && shapeTemp.Type != MsoShapeType.msoAutoShape)
            {
                MessageBox.Show("请选择一个矢量形状");
                return;
            }

            if (shapeTemp.Type == MsoShapeType.msoAutoShape)
            {
                PpExtensions.ConvertToFreeform(shapeTemp, true, false);
            }
            dotShapeOrigin = shapeTemp;
            lbShapeName.Text = dotShapeOrigin.Name;
        }
        /// <summary>
        /// Independent dots are separate shapes and produce no merged node list, so SVG export is
        /// unticked and disabled while checked; unchecking re-enables the box without re-ticking
        /// it.
        /// </summary>
        private void cbIndependent_CheckedChanged(object sender, EventArgs e)
        {
            if (cbIndependent.Checked)
            {
                cbExportAsSvg.Checked = false;
                cbExportAsSvg.Enabled = false;
            }
            else
                cbExportAsSvg.Enabled = true;
        }
        /// <summary>
        /// The selected shape is the picture to sample; if it is the chosen dot shape itself, the
        /// user must confirm. OK is disabled before DoWork and only re-enabled by DoWork's finally
        /// block.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes || selection.ShapeRange.Count > 1)
            {
                MessageBox.Show("请选择一个图片类型的对象");
                return;
            }
            Shape shapeTemp = selection.ShapeRange[1];
            if (shapeTemp == dotShapeOrigin)
            {
                if (MessageBox.Show("所选图片与点阵形状相同，是否继续？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    return;
                }
            }

            btnOK.Enabled = false;
            DoWork();
        }
        #endregion

        #region Form Parameters
        /// <summary>
        /// 复制
        /// </summary>
        private Shape dotShape = null;
        /// <summary>
        /// Shape picked through the link label; stays null until then and is only read when the
        /// label is not "圆形".
        /// </summary>
        private Shape dotShapeOrigin = null;
        private Shape selPicture = null;
        /// <summary>
        /// 图片的暂存位置
        /// </summary>
        private Image image = null;
        private Bitmap bitmap = null;
        private Color c = Color.White;
        /// <summary>
        /// Running count of sampled cells for the whole run; it drives barProgress and is reset to
        /// 0 in DoWork.
        /// </summary>
        private int totalIndex = 0;
        /// <summary>
        /// dotDiameter is the numDiameter value in points and is also the grid cell size; dotRadius
        /// is half of it.
        /// </summary>
        private float dotDiameter, dotRadius;
        private float minRatio, maxRatio, minBright, maxBright;
        /// <summary>
        /// Both counts round to the nearest cell: a 103 pt tall picture with 5 pt dots gives 103/5
        /// + 0.5 = 21.1, so 21 rows.
        /// </summary>
        private int pRowsCount = 0;       //图片行数
        private int pColumnsCount = 0;       //图片列数
        /// <summary>
        /// Top-left corner of each merged dot, in slide coordinates; their minima position the
        /// merged shape.
        /// </summary>
        private List<float> lefts = null;
        private List<float> tops = null;
        #endregion

        /// <summary>
        /// Reads all parameters, builds the temporary template dotShape on the active slide, times
        /// DotGridMethod, and deletes the template in finally whether or not the run succeeds.
        /// </summary>
        private void DoWork()
        {
            #region 基础参数赋值
            //基础参数
            Selection selection = app.ActiveWindow.Selection;
            selPicture = selection.ShapeRange[1];
            dotDiameter = (float)numDiameter.Value;
            dotRadius = dotDiameter / 2;
            totalIndex = 0;
            //按钮参数
            minRatio = (float)numMinRatio.Value;
            maxRatio = (float)numMaxRatio.Value;
            minBright = (float)numMinBright.Value;
            maxBright = (float)numMaxBright.Value;
            #endregion

            #region 制作临时形状
            Slide slidePPT = app.ActiveWindow.View.Slide as Slide;
            //任一形状
            if (lbShapeName.Text == "圆形")
            {
                // Built-in circle: an oval of one diameter placed at the picture's top-left. Only
                // independent mode duplicates it; the merged circle path is built by
                // GetCircleNodes instead.
                dotShape = slidePPT.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 0, 0, dotDiameter, dotDiameter);
                dotShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0f, 0f);
                dotShape.Nodes.Delete(2);
                dotShape.LockAspectRatio = MsoTriState.msoTrue;
                dotShape.Left = selPicture.Left;
                dotShape.Top = selPicture.Top;
            }
            else
            {
                // A custom shape is copied and pasted so the user's shape is never resized. Aspect
                // is unlocked to force a dotDiameter square, then locked again so later Width
                // changes also scale Height.
                dotShapeOrigin.Copy();
                dotShape = slidePPT.Shapes.Paste()[1];
                dotShape.Left = 0;
                dotShape.Top = 0;
                dotShape.LockAspectRatio = MsoTriState.msoFalse;
                dotShape.Width = dotDiameter;
                dotShape.Height = dotDiameter;
                dotShape.LockAspectRatio = MsoTriState.msoTrue;
            }
            #endregion

            #region 开始处理
            try
            {
                int dotCount = 0;
                this.Invoke(new Action(() => lbCount.Text = "已生成的点的数量："));
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                DotGridMethod(selPicture, ref dotCount, cbExportAsSvg.Checked);
                sw.Stop();
                // Elapsed seconds are truncated by integer division: 2500 ms shows as 2 s.
                this.Invoke(new Action(() => lbCount.Text = $"已生成的点的数量：{dotCount},用时：{(int)(sw.ElapsedMilliseconds / 1000)}s"));
            }
            catch (Exception ex)
            {
                // Any failure is reported with its stack trace; the finally block still removes
                // the template and re-enables OK.
                MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
            }
            finally
            {
                if (dotShape != null)
                {
                    dotShape.Delete();
                    dotShape = null;
                }
                this.Invoke(new Action(() => btnOK.Enabled = true));
            }
            #endregion
        }



        private void DotGridMethod(Shape selPicture, ref int dotCount, bool exportAsSvg)
        {
            #region 提取图片中心点的颜色
            // The export name is the current file time, so repeated runs write separate PNGs under
            // the cache\image subfolder.
            string pngpath = Path.Combine(LPath.SubAppFolder("cache\\image"), DateTime.Now.ToFileTime().ToString() + ".png");
            selPicture.Export(pngpath, PpShapeFormat.ppShapeFormatPNG);
            image = Image.FromFile(pngpath);
            // Resampling to the shape's Width and Height in points makes pixel coordinates equal
            // point offsets from the picture's Left and Top.
            bitmap = new Bitmap(image, (int)selPicture.Width, (int)selPicture.Height);
            int imageWidth = bitmap.Width;
            int imageHeight = bitmap.Height;
            pRowsCount = (int)((float)imageHeight / dotDiameter + 0.5);
            pColumnsCount = (int)((float)imageWidth / dotDiameter + 0.5);
            //存储节点列表
            List<List<PpShapeNode>> nodes = new List<List<PpShapeNode>>();
            // One progress step per grid cell, matching the increments in GetBright.
            int totalCount = pRowsCount * pColumnsCount;
            this.Invoke(new Action(() => barProgress.Maximum = totalCount));
            lefts = new List<float>();
            tops = new List<float>();
            #endregion

            #region 独立形状
            if (cbIndependent.Checked)
            {
                for (int j = 0; j < pRowsCount; j++)
                {
                    for (int i = 0; i < pColumnsCount; i++)
                    {
                        float cx = 0, cy = 0;
                        float bright = GetBright(j, i, ref cx, ref cy, ref c);
                        // Alpha below 10 counts as transparent. Since GetBright clamps to
                        // minBright, drawn cells have bright in [minBright, maxBright); when the
                        // two are equal every cell is skipped, so the ratio division is never
                        // reached.
                        if (c.A < 10 || bright >= maxBright)
                        {
                            continue;
                        }

                        Shape shape = dotShape.Duplicate()[1];
                        shape.Line.Visible = MsoTriState.msoFalse;
                        // Linear map from brightness to scale: minBright gives maxRatio and
                        // maxBright gives minRatio. With ratios 0.1 to 1 and brightness 0 to 1,
                        // bright 0.5 gives -0.9 × 0.5 + 1 = 0.55.
                        float ratio = ((minRatio - maxRatio) / (maxBright - minBright)) * (bright - minBright) + maxRatio;
                        // Only Width is set; the template's locked aspect keeps the duplicate
                        // square, which is why Top also subtracts half the Width.
                        shape.Width = ratio * dotDiameter;
                        shape.Left = cx - shape.Width / 2f + selPicture.Left;
                        shape.Top = cy - shape.Width / 2f + selPicture.Top;
                        dotCount = dotCount + 1;
                    }
                }
            }
            #endregion
            #region 直接提取一个点，解析xml
            else
            {
                if (lbShapeName.Text == "圆形")
                {
                    for (int j = 0; j < pRowsCount; j++)
                    {
                        for (int i = 0; i < pColumnsCount; i++)
                        {
                            float cx = 0, cy = 0;
                            float bright = GetBright(j, i, ref cx, ref cy, ref c);
                            if (c.A < 10 || bright >= maxBright)
                            {
                                continue;
                            }
                            float ratio = ((minRatio - maxRatio) / (maxBright - minBright)) * (bright - minBright) + maxRatio;
                            // Circle nodes are in picture-local coordinates; the merged shape is
                            // moved afterwards to the smallest left and top.
                            nodes.Add(GetCircleNodes(cx, cy, ratio * dotRadius));
                            lefts.Add(selPicture.Left + cx - ratio * dotRadius);
                            tops.Add(selPicture.Top + cy - ratio * dotRadius);
                            dotCount = dotCount + 1;
                        }
                    }
                }
                else
                {
                    // Node lists are cached per distinct brightness, at most 101 keys after
                    // rounding to two decimals. The template is resized only for a new brightness,
                    // and every later cell reuses that list shifted by whole cells.
                    Dictionary<float, List<PpShapeNode>> dictNodes = new Dictionary<float, List<PpShapeNode>>();
                    List<float> dictNodesLightness = new List<float>();
                    List<int> dictNodesRows = new List<int>();
                    List<int> dictNodesLolumns = new List<int>();
                    for (int j = 0; j < pRowsCount; j++)
                    {
                        for (int i = 0; i < pColumnsCount; i++)
                        {
                            float cx = 0, cy = 0;
                            float bright = GetBright(j, i, ref cx, ref cy, ref c);
                            if (c.A < 10 || bright >= maxBright)
                            {
                                continue;
                            }
                            float ratio = ((minRatio - maxRatio) / (maxBright - minBright)) * (bright - minBright) + maxRatio;
                            if (!dictNodes.Keys.Contains(bright))
                            {
                                dotShape.Width = ratio * dotDiameter;
                                float left = cx - dotShape.Width / 2f + selPicture.Left;
                                float top = cy - dotShape.Width / 2f + selPicture.Top;

                                dictNodesLightness.Add(bright);
                                dictNodesRows.Add(j);
                                dictNodesLolumns.Add(i);
                                dictNodes.Add(bright, GetShapeNodes(left, top));
                            }
                            // The parallel lists store keys in insertion order, so IndexOf finds
                            // the cell where this brightness first appeared. First seen at row 3,
                            // column 5 and reused at row 7, column 9 with d = 5, the offset is
                            // (20, 20).
                            int index = dictNodesLightness.IndexOf(bright);
                            float offsetX = (i - dictNodesLolumns[index]) * dotDiameter;
                            float offsetY = (j - dictNodesRows[index]) * dotDiameter;
                            nodes.Add(CloneList(dictNodes[bright], offsetX, offsetY));
                            lefts.Add(cx - ratio * dotDiameter / 2f + selPicture.Left);
                            tops.Add(cy - ratio * dotDiameter / 2f + selPicture.Top);
                            dotCount = dotCount + 1;
                        }
                    }
                }

                Slide slide = app.ActiveWindow.View.Slide as Slide;
                Shape newShape = null;
                // Invoke runs synchronously, so newShape is assigned before the lines after it
                // read it.
                this.Invoke(new Action(() =>
                {
                    newShape = ShapeMethod.MergeShapesByXml(slide, nodes);
                }));
                // If every cell was skipped, lefts is empty and Min throws; DoWork's catch then
                // reports it.
                newShape.Left = lefts.Min();
                newShape.Top = tops.Min();
                newShape.Line.Visible = MsoTriState.msoFalse;
                if (exportAsSvg) ExportSvg(newShape, nodes);
            }
            #endregion
            #region 结束方法
            // Image.FromFile keeps the PNG open until the image is disposed, so disposal must come
            // before File.Delete.
            image.Dispose();
            bitmap.Dispose();
            File.Delete(pngpath);
            #endregion
        }
        /// <summary>
        /// 获取亮度
        /// </summary>
        private float GetBright(int j, int i, ref float cx, ref float cy, ref Color c)
        {
            totalIndex++;
            //进度条
            this.Invoke(new Action(() =>
            {
                barProgress.Value = totalIndex;
                barLbRowIndex.Text = $"行:{j + 1}/{pRowsCount}";
            }));
            //中心点
            cx = dotRadius + dotDiameter * i;
            cy = dotRadius + dotDiameter * j;
            //特殊值处理
            if (cx == bitmap.Width)
                cx -= 1;
            if (cy == bitmap.Height)
                cy -= 1;
            //获取颜色和亮度
            c = bitmap.GetPixel((int)cx, (int)cy);
            float bright = (float)Math.Round(c.GetBrightness(), 2);
            bright = bright < minBright ? minBright : bright;
            return bright;
        }

        /// <summary>
        /// 复制节点列表
        /// </summary>
        public List<PpShapeNode> CloneList(List<PpShapeNode> oList, float offsetx, float offsety)
        {
            List<PpShapeNode> nList = new List<PpShapeNode>();
            oList.ForEach(n => nList.Add(new PpShapeNode(n.SegmentType, n.X + offsetx, n.Y + offsety)));
            return nList;
        }

        /// <summary>
        /// Converts the current template's nodes into PpShapeNode entries shifted by left and top.
        /// The first node becomes MoveTo and a line segment takes one node. A curve spans three
        /// nodes, read together by PpBezierCurve.Points from index k - 1, so k also skips the two
        /// nodes it consumed.
        /// </summary>
        public List<PpShapeNode> GetShapeNodes(float left, float top)
        {
            List<PpShapeNode> nodes = new List<PpShapeNode>();
            float x = 0f; float y = 0f; float c1x = 0f; float c1y = 0f;
            float c2x = 0f; float c2y = 0f; float ex = 0f; float ey = 0f;
            PpExtensions.PointF(dotShape.Nodes[1], ref x, ref y);

            x += left;
            y += top;
            nodes.Add(new PpShapeNode(PpSegmentType.MoveTo, x, y));
            for (int k = 2; k < dotShape.Nodes.Count; k++)
            {
                if (dotShape.Nodes[k].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    PpExtensions.PointF(dotShape.Nodes[k], ref x, ref y);
                    x += left;
                    y += top;
                    nodes.Add(new PpShapeNode(PpSegmentType.Line, x, y));
                }
                else
                {
                    PpBezierCurve.Points(dotShape, k - 1, ref x, ref y, ref c1x, ref c1y, ref c2x, ref c2y, ref ex, ref ey);

                    x += left; c1x += left; c2x += left; ex += left;
                    y += top; c1y += top; c2y += top; ey += top;
                    nodes.Add(new PpShapeNode(PpSegmentType.Control, c1x, c1y));
                    nodes.Add(new PpShapeNode(PpSegmentType.Control, c2x, c2y));
                    nodes.Add(new PpShapeNode(PpSegmentType.CurveCorner, ex, ey));
                    k += 2;
                }
            }
            return nodes;
        }

        /// <summary>
        /// Builds four cubic Bezier quarter arcs whose handles sit 0.552 × radius from each
        /// on-curve point. The path starts at the leftmost point, passes top, right and bottom in
        /// that order, and ends with a Close node back at the left point; radius 10 gives handles
        /// 5.52 long.
        /// </summary>
        public List<PpShapeNode> GetCircleNodes(float centerX, float centerY, float radius)
        {
            List<PpShapeNode> nodes = new List<PpShapeNode>();
            float x = 0f, y = centerY;
            float handle = radius * 0.552f;
            x = centerX - radius;
            nodes.Add(new PpShapeNode(PpSegmentType.MoveTo, x, y));
            y = centerY - handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX - handle;
            y = centerY - radius;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX;
            nodes.Add(new PpShapeNode(PpSegmentType.CurveCorner, x, y));
            x = centerX + handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX + radius;
            y = centerY - handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            y = centerY;
            nodes.Add(new PpShapeNode(PpSegmentType.CurveCorner, x, y));
            y = centerY + handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX + handle;
            y = centerY + radius;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX;
            nodes.Add(new PpShapeNode(PpSegmentType.CurveCorner, x, y));
            x = centerX - handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX - radius;
            y = centerY + handle;
            nodes.Add(new PpShapeNode(PpSegmentType.Control, x, y));
            x = centerX - radius;
            y = centerY;
            nodes.Add(new PpShapeNode(PpSegmentType.Close, x, y));
            return nodes;
        }

        /// <summary>
        /// Writes one SVG path per dot, produced by SvgHelper.GetSvgPath, with a fixed fill and no
        /// stroke. The canvas is twice the merged shape's size. The save dialog runs through
        /// Invoke, and the file is written only when the user clicks OK.
        /// </summary>
        private void ExportSvg(NetOffice.PowerPointApi.Shape newShape, List<List<PpShapeNode>> nodes)
        {
            XDocument xdoc = new XDocument(new XDeclaration("1.0", "utf-8", null));
            XNamespace xNamespace = "http://www.w3.org/2000/svg";
            XElement svg = new XElement(xNamespace + "svg");
            svg.Add(new XAttribute("width", ((int)(newShape.Width * 2)).ToString()));
            svg.Add(new XAttribute("height", ((int)(newShape.Height * 2)).ToString()));
            svg.Add(new XAttribute("version", "1.1"));
            xdoc.Add(svg);
            foreach (var item in nodes)
            {
                XElement path = new XElement(xNamespace + "path");
                path.Add(new XAttribute("fill", "#5993C9"));
                path.Add(new XAttribute("stroke", "none"));
                path.Add(new XAttribute("d", "M"));
                svg.Add(path);
                path.Attribute("d").Value = SvgHelper.GetSvgPath(item);
            }
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            saveFileDialog1.Filter = "SVG文件|*.svg|所有文件|*.*";
            saveFileDialog1.FileName = newShape.Name;
            saveFileDialog1.Title = "请选择要保存的SVG文件名称";
            this.Invoke(new Action(() =>
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    xdoc.Save(saveFileDialog1.FileName);
                    MessageBox.Show("保存成功");
                }
            }));
        }
    }
}

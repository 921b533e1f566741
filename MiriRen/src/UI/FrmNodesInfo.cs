/*
 * A PowerPoint add-in dialog that reports node counts and closure for the first selected vector
 * shape and places numbered circle markers on its nodes. ShowSel runs on load and on every window
 * selection change. It reads the shape's nodes into the points and segmentTypes caches, which
 * btnMark_Click later uses to position markers. Every marker created is appended to markList,
 * which the clear button and the two size spinners act on afterwards. The marker width and font
 * size are loaded from CustomSettings on load and saved back when the form closes.
 */
using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelteRo;

namespace MiriRen.UI
{
    /// <summary>
    /// Stays on top and follows the PowerPoint selection live, so the handler attached in the load
    /// event must be detached again in Dispose.
    /// </summary>
    public class FrmNodesInfo : Form
    {
        /// <summary>
        /// Set on load from Addin.app and used by every handler, so no handler may run before the
        /// form has loaded.
        /// </summary>
        NetOffice.PowerPointApi.Application app = null;
        /// <summary>
        /// Holds the same list instance the caller passes to the constructor, so markers added here
        /// stay visible to the caller after the form closes.
        /// </summary>
        List<Shape> markList = new List<Shape>();
        /// <summary>
        /// Node coordinates from the last vector shape ShowSel read, indexed from zero, so entry k
        /// belongs to node k+1.
        /// </summary>
        List<PointF> points = new List<PointF>();
        /// <summary>
        /// Kept in step with points: entry k is the segment type of node k+1.
        /// </summary>
        List<MsoSegmentType> segmentTypes = new List<MsoSegmentType>();
        private System.ComponentModel.IContainer components = null;

        public FrmNodesInfo(List<Shape> mark)
        {
            InitializeComponent();

            this.markList = mark;
        }

        private void ShapeNodesChange_Load(object sender, EventArgs e)
        {
            app = Addin.app;
            ShowSel(app.ActiveWindow.Selection);

            app.WindowSelectionChangeEvent += new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);

            // The width spinner has a minimum of 10, so a saved setting below that, or above the
            // default maximum of 100, makes the Value assignment throw; a change here also fires
            // ValueChanged, which resizes any markers already in markList.
            numMarkShapeWidth.Value = Convert.ToDecimal(Core.CustomSettings.Default.MarkShapeWidth);
            numMarkFontSize.Value = Convert.ToDecimal(Core.CustomSettings.Default.MarkShapeFontSize);
        }
        
        void app_WindowSelectionChange(Selection Sel)
        {
            ShowSel(Sel);
        }

        private void ShapeNodesChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hands focus back to PowerPoint before the spinner values are stored as the new
            // defaults.
            app.Activate();

            Core.CustomSettings.Default.MarkShapeWidth = (float) numMarkShapeWidth.Value;
            Core.CustomSettings.Default.MarkShapeFontSize = (float)numMarkFontSize.Value;
            Core.CustomSettings.Default.Save();
        }

        private void ShowSel(Selection sel)
        {
            // All labels are reset first, so any selection that isn't shapes keeps this
            // placeholder and clears the counts.
            lbShapeName.Text = "没有选择任何形状，请进行选择";
            lbAllNodesCount.Text = string.Empty;
            lbEditableNodesCount.Text = string.Empty;
            lbIsShapeClosed.Text = string.Empty;

            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange shapeRange = sel.ShapeRange;
                // When shapes inside a group are selected, the child range holds them; only the
                // first shape of either range is examined.
                if (sel.HasChildShapeRange) shapeRange = sel.ChildShapeRange;

                Shape originshp = shapeRange[1];

                Shape shp = null;

                if (originshp.Type != MsoShapeType.msoAutoShape && originshp.Type != MsoShapeType.msoFreeform)
                {
                    lbShapeName.Text = "没有选择矢量形状！ 请选择一个矢量形状";
                    lbAllNodesCount.Text = string.Empty;
                    return;
                }
                else
                {
                    lbShapeName.Text = originshp.Name;

                    //如果所选矢量 既不是曲线也不是直线 先将其转成曲线，这对下面的步骤是有帮助的
                    shp = originshp;
                    if (shp.Type == MsoShapeType.msoAutoShape)
                    {
                        // Duplicate places the copy at an offset, so its position is reset to the
                        // original's so that the node coordinates line up with the original shape.
                        shp = originshp.Duplicate()[1];
                        shp.Left = originshp.Left;
                        shp.Top = originshp.Top;
                        // Inserting a node after node 1 and deleting it again leaves the outline
                        // unchanged, but the AutoShape becomes a freeform whose nodes can be read.
                        shp.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                        shp.Nodes.Delete(2);
                    }

                    // The caches are rebuilt only here, once a vector shape has been found, and
                    // btnMark_Click reads them later.
                    points.Clear();
                    segmentTypes.Clear();
                    for (int i = 1; i <= shp.Nodes.Count; i++)
                    {
                        float xi = 0f;
                        float yi = 0f;
                        PpExtensions.PointF(shp.Nodes[i], ref xi, ref yi);
                        points.Add(new PointF(xi, yi));
                        segmentTypes.Add(shp.Nodes[i].SegmentType);
                    }

                    int nodesAll = shp.Nodes.Count;

                    int nodesCount = ShapeMethod.GetShapeNodesCount(shp);

                    bool isClose = MiriRen.BLL.Judge.IsShapeClose(shp);

                    // The temporary copy is deleted only after the counts and the closed check
                    // have read it; an original freeform is left untouched.
                    if (shp != originshp) shp.Delete();

                    lbAllNodesCount.Text = nodesAll.ToString();
                    lbEditableNodesCount.Text = nodesCount.ToString();

                    if (isClose)
                    {
                        lbIsShapeClosed.Text = "闭合";
                    }
                    else
                    {
                        lbIsShapeClosed.Text = "不闭合";
                    }
                }
            }
        }

        void btnMark_Click(object sender, EventArgs e)
        {
            int count = 0;

            // The label holds a number only after ShowSel has processed a vector shape, so the
            // empty text left for any other selection fails the parse and leads to the message
            // below.
            if (int.TryParse(lbAllNodesCount.Text, out count))
            {
                Slide slide = null;
                try
                {
                    // If reading the slide from the view throws, a message is shown and nothing is
                    // marked.
                    slide = app.ActiveWindow.View.Slide as Slide;
                }
                catch (Exception)
                {
                    MessageBox.Show("请在正常视图下使用此功能");
                    return;
                }

                if (slide != null)
                {
                    Selection sel = app.ActiveWindow.Selection;
                    ShapeRange shapeRange = sel.ShapeRange;
                    if (sel.HasChildShapeRange) shapeRange = sel.ChildShapeRange;

                    // The closed check reads the current selection, while the marker positions
                    // come from the cached points.
                    Shape originshp = shapeRange[1];

                    if (MiriRen.BLL.Judge.IsShapeClose(originshp))
                    {
                        // A closed path repeats its first node as the last one. Dropping that last
                        // node avoids a marker on top of marker 1. The count is that of the cached
                        // nodes, read from the converted copy for an AutoShape.
                        count = points.Count - 1;
                    }
                    else
                    {
                        count = points.Count;
                    }

                    List<Shape> shpslist = new List<Shape>();
                    float width = (float)numMarkShapeWidth.Value;
                   
                    float fontSize = (float)numMarkFontSize.Value;

                    int markNumber = 0;
                    // Both loops create identical markers; when checked every node is marked,
                    // including curve control handles, and when unchecked those handles are
                    // skipped.
                    if (cbWithControlPoints.Checked)
                    {
                        for (int i = 1; i <= count; i++)
                        {
                            markNumber++;
                            float xi = points[i - 1].X;
                            float yi = points[i - 1].Y;
                            // Each marker is a width-by-width circle centred on the node: for a
                            // node at x = 100 with width 10, left = 95.
                            Shape shapei = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, xi - width / 2f, yi - width / 2f, width, width);
                            shapei.Line.ForeColor.RGB = MyConvert.GetRGB(255, 255, 255);

                            shapei.TextFrame2.MarginBottom = 0;
                            shapei.TextFrame2.MarginLeft = 0;
                            shapei.TextFrame2.MarginRight = 0;
                            shapei.TextFrame2.MarginTop = 0;

                            shapei.TextFrame2.TextRange.Text = markNumber.ToString();
                            shapei.TextFrame2.TextRange.Font.Name = "Arial";
                            shapei.TextFrame2.TextRange.Font.NameAscii = "Arial";
                            shapei.TextFrame2.TextRange.Font.NameOther = "Arial";
                            shapei.TextFrame2.TextRange.Font.Size = fontSize;

                            shpslist.Add(shapei);
                        }
                    }
                    else
                    {
                        for (int i = 1; i <= count; i++)
                        {
                            markNumber++;
                            float xi = points[i - 1].X;
                            float yi = points[i - 1].Y;
                            Shape shapei = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, xi - width / 2f, yi - width / 2f, width, width);
                            shapei.Line.ForeColor.RGB = MyConvert.GetRGB(255, 255, 255);

                            shapei.TextFrame2.MarginBottom = 0;
                            shapei.TextFrame2.MarginLeft = 0;
                            shapei.TextFrame2.MarginRight = 0;
                            shapei.TextFrame2.MarginTop = 0;

                            // Numbers count markers, not node indexes, so they stay consecutive
                            // even when handles are skipped.
                            shapei.TextFrame2.TextRange.Text = markNumber.ToString();
                            shapei.TextFrame2.TextRange.Font.Name = "Arial";
                            shapei.TextFrame2.TextRange.Font.NameAscii = "Arial";
                            shapei.TextFrame2.TextRange.Font.NameOther = "Arial";
                            shapei.TextFrame2.TextRange.Font.Size = fontSize;

                            shpslist.Add(shapei);

                            // segmentTypes[i] is the type of the next node, i + 1. If that node
                            // starts a curve, i moves two steps here and one more in the loop, so
                            // the two control handles are passed over. Example: if node 2 is a
                            // curve node, the markers fall on nodes 1 and 4, numbered 1 and 2.
                            if (i < count && segmentTypes[i] == MsoSegmentType.msoSegmentCurve)
                            {
                                i += 2;
                            }
                        }
                    }

                    if (shpslist.Count > 0)
                    {
                        // The new markers are selected and added to markList so that clearing and
                        // resizing can reach them.
                        shpslist.Select2(MsoTriState.msoTrue);
                        markList.AddRange(shpslist);
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择矢量形状后进行此操作");
            }
        }


        void btnClearMark_Click(object sender, EventArgs e)
        {
            if (markList.Count != 0)
            {
                int listCount = markList.Count;
                // Deletion runs from the end, and a failure on any one marker is ignored so the
                // rest are still removed; the list is then emptied even if some deletions failed.
                for (int i = listCount - 1; i >= 0; i--)
                {
                    try
                    {
                        markList[i].Delete();
                    }
                    catch { }
                }
                markList.Clear();
            }
        }

        private void numMarkShapeWidth_ValueChanged(object sender, EventArgs e)
        {
            if (markList.Count > 0)
            {
                float width = (float)numMarkShapeWidth.Value;
                float halfSize = width / 2f;
                foreach (Shape markShp in markList)
                {
                    // Each marker is resized around its own centre: a marker at left 100 with
                    // width 10 has its centre at 105, and at a new width of 14 its left becomes
                    // 98.
                    float xi = markShp.Left + markShp.Width / 2f;
                    float yi = markShp.Top + markShp.Height / 2f;

                    markShp.Left = xi - halfSize;
                    markShp.Top = yi - halfSize;
                    markShp.Width = width;
                    markShp.Height = width;
                }
            }
        }

        private void numMarkFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (markList.Count > 0)
            {
                float fontSize = (float)numMarkFontSize.Value;
                foreach (Shape markShp in markList)
                {
                    // Markers keep their text, so only their font size changes; their position and
                    // width stay the same.
                    markShp.TextFrame.TextRange.Font.Size = fontSize;
                }
            }
        }

        private void btnConnectControlPoints_Click(object sender, EventArgs e)
        {

            Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择形状");
                return;
            }

            List<Shape> shplist = new List<Shape>();
            ShapeRange shpSelected = sel.ShapeRange;
            if (sel.HasChildShapeRange) shpSelected = sel.ChildShapeRange;

            // The selection is copied to a list first, because MarkControlPoints selects its own
            // marker shapes and so changes the live selection while the loop runs.
            foreach (Shape item in shpSelected)
            {
                shplist.Add(item);
            }

            bool withLine = true;
            for (int i = 0; i < shplist.Count; i++)
            {
                Shape shpi = shplist[i];
                // A dot diameter of 4 is used, and connecting lines are always drawn.
                MarkControlPoints(shpi, 4, withLine);
            }
        }

        /// <summary>
        /// Draws dots for the control points of each segment of the given vector shape, plus handle
        /// lines for curves, then groups everything it drew into a single named group. Shapes of
        /// any other type are ignored. AutoShapes are marked through a temporary converted copy
        /// that is deleted afterwards.
        /// </summary>
        public void MarkControlPoints(Shape markedShape, float circleDiameter, bool withLine)
        {
            Slide activeSlide = app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;
            if (activeSlide == null) return;

            if (markedShape.Type != MsoShapeType.msoAutoShape && markedShape.Type != MsoShapeType.msoFreeform)
            {
                return;
            }

            Shape shp;
            if (markedShape.Type == MsoShapeType.msoAutoShape)
            {
                // The copy is made through the clipboard and pasted onto the active slide, then
                // moved onto the original's position before the same node insert and delete
                // converts it to a freeform.
                markedShape.Copy();
                shp = activeSlide.Shapes.Paste()[1];
                shp.Left = markedShape.Left;
                shp.Top = markedShape.Top;

                shp.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                shp.Nodes.Delete(2);
            }
            else
            {
                shp = markedShape;
            }

            List<Shape> markShapeList = new List<Shape>();
            // Segments are walked from the last node back, treating node i as the end of the
            // segment that starts at node i-1; node 1 only ever serves as a segment start.
            for (int i = shp.Nodes.Count; i > 1; i--)
            {
                if (shp.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine)//直线
                {
                    float x1 = 0;
                    float y1 = 0;
                    float x2 = 0;
                    float y2 = 0;
                    PpExtensions.PointF(shp.Nodes[i - 1], ref x1, ref y1);
                    PpExtensions.PointF(shp.Nodes[i], ref x2, ref y2);

                    // Dots go at two thirds and at one third of the way from node i-1 to node i:
                    // for x1 = 0 and x2 = 30 they land at 20 and 10.
                    float xi = (x1 + 2 * x2) / 3;
                    float yi = (y1 + 2 * y2) / 3;

                    Shape controlPoint1 = activeSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, xi - circleDiameter / 2, yi - circleDiameter / 2, circleDiameter, circleDiameter);
                    controlPoint1.Fill.ForeColor.RGB = 255;
                    controlPoint1.Line.Visible = MsoTriState.msoFalse;

                    xi = (2 * x1 + x2) / 3;
                    yi = (2 * y1 + y2) / 3;

                    Shape controlPoint2 = activeSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, xi - circleDiameter / 2, yi - circleDiameter / 2, circleDiameter, circleDiameter);
                    controlPoint2.Fill.ForeColor.RGB = 255;
                    controlPoint2.Line.Visible = MsoTriState.msoFalse;

                    markShapeList.Add(controlPoint1);
                    markShapeList.Add(controlPoint2);
                }
                else //曲线
                {
                    float x1 = 0;
                    float y1 = 0;
                    float x2 = 0;
                    float y2 = 0;
                    // For a curve ending at node i, nodes i-1 and i-2 are its two control handles
                    // and node i-3 is the node where the curve starts.
                    PpExtensions.PointF(shp.Nodes[i - 1], ref x1, ref y1);
                    PpExtensions.PointF(shp.Nodes[i - 2], ref x2, ref y2);

                    Shape controlPoint1 = activeSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, x1 - circleDiameter / 2, y1 - circleDiameter / 2, circleDiameter, circleDiameter); ;
                    Shape controlPoint2 = activeSlide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, x2 - circleDiameter / 2, y2 - circleDiameter / 2, circleDiameter, circleDiameter);

                    controlPoint1.Fill.ForeColor.RGB = 255;
                    controlPoint1.Line.Visible = MsoTriState.msoFalse;
                    controlPoint2.Fill.ForeColor.RGB = 255;
                    controlPoint2.Line.Visible = MsoTriState.msoFalse;

                    markShapeList.Add(controlPoint1);
                    markShapeList.Add(controlPoint2);

                    if (withLine)
                    {
                        float x3 = 0;
                        float y3 = 0;
                        float x4 = 0;
                        float y4 = 0;
                        PpExtensions.PointF(shp.Nodes[i], ref x3, ref y3);
                        PpExtensions.PointF(shp.Nodes[i - 3], ref x4, ref y4);

                        // Each handle is joined to its own end of the curve: node i to handle i-1,
                        // and handle i-2 to node i-3.
                        Shape line1 = activeSlide.Shapes.AddLine(x3, y3, x1, y1);
                        Shape line2 = activeSlide.Shapes.AddLine(x2, y2, x4, y4);
                        line1.Line.ForeColor.RGB = 0;
                        line2.Line.ForeColor.RGB = 0;
                        markShapeList.Add(line1);
                        markShapeList.Add(line2);
                    }

                    // Together with the loop's decrement this jumps to node i-3, the start of this
                    // curve, so that node becomes the end of the next segment handled.
                    i = i - 2;
                }
            }

            if (shp != markedShape) shp.Delete();

            // The first Select replaces the current selection and the rest add to it, so exactly
            // the new shapes are grouped; this needs at least one dot or line to have been drawn.
            markShapeList[0].Select();
            for (int i = 1; i < markShapeList.Count; i++)
            {
                markShapeList[i].Select(MsoTriState.msoFalse);
            }

            Selection selection = app.ActiveWindow.Selection;
            Shape ctrshp = selection.ShapeRange.Group();
            ctrshp.Name = "控制柄标记组";
            selection.Unselect();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Removing a newly built delegate for the same target and method detaches the handler
            // attached in the load event.
            app.WindowSelectionChangeEvent -= new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbShapeName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbAllNodesCount = new System.Windows.Forms.Label();
            this.btnMark = new System.Windows.Forms.Button();
            this.btnClearMark = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbWithControlPoints = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbEditableNodesCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbIsShapeClosed = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numMarkShapeWidth = new System.Windows.Forms.NumericUpDown();
            this.numMarkFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnConnectControlPoints = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkShapeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // lbShapeName
            // 
            this.lbShapeName.AutoSize = true;
            this.lbShapeName.Location = new System.Drawing.Point(90, 14);
            this.lbShapeName.Name = "lbShapeName";
            this.lbShapeName.Size = new System.Drawing.Size(11, 12);
            this.lbShapeName.TabIndex = 0;
            this.lbShapeName.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "所有顶点数量：";
            this.toolTip1.SetToolTip(this.label2, "包含控制手柄以及闭合点的数量，如果形状中包含复合路径，该数量可能会有误差");
            // 
            // lbAllNodesCount
            // 
            this.lbAllNodesCount.AutoSize = true;
            this.lbAllNodesCount.Location = new System.Drawing.Point(133, 43);
            this.lbAllNodesCount.Name = "lbAllNodesCount";
            this.lbAllNodesCount.Size = new System.Drawing.Size(11, 12);
            this.lbAllNodesCount.TabIndex = 0;
            this.lbAllNodesCount.Text = "-";
            this.toolTip1.SetToolTip(this.lbAllNodesCount, "包含控制手柄以及闭合点的数量，如果形状中包含复合路径，该数量可能会有误差");
            // 
            // btnMark
            // 
            this.btnMark.Location = new System.Drawing.Point(19, 175);
            this.btnMark.Name = "btnMark";
            this.btnMark.Size = new System.Drawing.Size(123, 35);
            this.btnMark.TabIndex = 2;
            this.btnMark.Text = "标记";
            this.btnMark.UseVisualStyleBackColor = true;
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // btnClearMark
            // 
            this.btnClearMark.Location = new System.Drawing.Point(19, 249);
            this.btnClearMark.Name = "btnClearMark";
            this.btnClearMark.Size = new System.Drawing.Size(272, 35);
            this.btnClearMark.TabIndex = 2;
            this.btnClearMark.Text = "删除所有标记";
            this.btnClearMark.UseVisualStyleBackColor = true;
            this.btnClearMark.Click += new System.EventHandler(this.btnClearMark_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "所选形状：";
            this.toolTip1.SetToolTip(this.label4, "当前所选择的形状的名称，如果选择了多个形状，只取第一个形状为有效形状");
            // 
            // cbWithControlPoints
            // 
            this.cbWithControlPoints.AutoSize = true;
            this.cbWithControlPoints.Location = new System.Drawing.Point(22, 213);
            this.cbWithControlPoints.Name = "cbWithControlPoints";
            this.cbWithControlPoints.Size = new System.Drawing.Size(120, 16);
            this.cbWithControlPoints.TabIndex = 5;
            this.cbWithControlPoints.Text = "包括曲线的控制点";
            this.cbWithControlPoints.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "可编辑顶点数量：";
            this.toolTip1.SetToolTip(this.label3, "不包含控制手柄，不包含闭合终点的数量，如果形状中包含复合路径，该数量可能会有误差");
            // 
            // lbEditableNodesCount
            // 
            this.lbEditableNodesCount.AutoSize = true;
            this.lbEditableNodesCount.Location = new System.Drawing.Point(133, 71);
            this.lbEditableNodesCount.Name = "lbEditableNodesCount";
            this.lbEditableNodesCount.Size = new System.Drawing.Size(11, 12);
            this.lbEditableNodesCount.TabIndex = 8;
            this.lbEditableNodesCount.Text = "-";
            this.toolTip1.SetToolTip(this.lbEditableNodesCount, "不包含控制手柄，不包含闭合终点的数量，如果形状中包含复合路径，该数量可能会有误差");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "形状是否闭合：";
            // 
            // lbIsShapeClosed
            // 
            this.lbIsShapeClosed.AutoSize = true;
            this.lbIsShapeClosed.Location = new System.Drawing.Point(133, 95);
            this.lbIsShapeClosed.Name = "lbIsShapeClosed";
            this.lbIsShapeClosed.Size = new System.Drawing.Size(11, 12);
            this.lbIsShapeClosed.TabIndex = 10;
            this.lbIsShapeClosed.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "标记形状宽度：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(162, 148);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "标记字体大小：";
            // 
            // numMarkShapeWidth
            // 
            this.numMarkShapeWidth.Location = new System.Drawing.Point(104, 144);
            this.numMarkShapeWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMarkShapeWidth.Name = "numMarkShapeWidth";
            this.numMarkShapeWidth.Size = new System.Drawing.Size(43, 21);
            this.numMarkShapeWidth.TabIndex = 13;
            this.numMarkShapeWidth.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numMarkShapeWidth.ValueChanged += new System.EventHandler(this.numMarkShapeWidth_ValueChanged);
            // 
            // numMarkFontSize
            // 
            this.numMarkFontSize.Location = new System.Drawing.Point(248, 145);
            this.numMarkFontSize.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numMarkFontSize.Name = "numMarkFontSize";
            this.numMarkFontSize.Size = new System.Drawing.Size(43, 21);
            this.numMarkFontSize.TabIndex = 14;
            this.numMarkFontSize.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numMarkFontSize.ValueChanged += new System.EventHandler(this.numMarkFontSize_ValueChanged);
            // 
            // btnConnectControlPoints
            // 
            this.btnConnectControlPoints.Location = new System.Drawing.Point(164, 175);
            this.btnConnectControlPoints.Name = "btnConnectControlPoints";
            this.btnConnectControlPoints.Size = new System.Drawing.Size(123, 35);
            this.btnConnectControlPoints.TabIndex = 15;
            this.btnConnectControlPoints.Text = "连接曲线控制点";
            this.btnConnectControlPoints.UseVisualStyleBackColor = true;
            this.btnConnectControlPoints.Click += new System.EventHandler(this.btnConnectControlPoints_Click);
            // 
            // ShapeNodesChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 296);
            this.Controls.Add(this.btnConnectControlPoints);
            this.Controls.Add(this.numMarkFontSize);
            this.Controls.Add(this.numMarkShapeWidth);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbIsShapeClosed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbEditableNodesCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbWithControlPoints);
            this.Controls.Add(this.btnClearMark);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbAllNodesCount);
            this.Controls.Add(this.lbShapeName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ShapeNodesCountAndMark";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顶点数量和标记";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShapeNodesChange_FormClosed);
            this.Load += new System.EventHandler(this.ShapeNodesChange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numMarkShapeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkFontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lbShapeName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbAllNodesCount;
        private System.Windows.Forms.Button btnMark;
        private System.Windows.Forms.Button btnClearMark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbWithControlPoints;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lbEditableNodesCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbIsShapeClosed;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Values are whole numbers: the width has a minimum of 10 and the font size a minimum of
        /// 5, while the upper limit is left at the control's default.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMarkShapeWidth;
        private System.Windows.Forms.NumericUpDown numMarkFontSize;
        private System.Windows.Forms.Button btnConnectControlPoints;
    }
}

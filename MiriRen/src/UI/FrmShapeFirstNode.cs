/*
 * Shows a dialog over PowerPoint that reports the first selected shape's node counts and whether
 * it is closed. It can also rebuild a closed freeform so that a chosen anchor node becomes its
 * starting node. On load the form takes the add-in's application object, shows the current
 * selection and subscribes to selection changes, so ShowSel refreshes the labels and the button
 * state on each change; Dispose removes that subscription. btnChange_Click reads the node
 * coordinates and maps the user's anchor number to a node index. It then replays the path from
 * that node with a FreeformBuilder, copies the original formatting onto the result and places it
 * beside the original.
 */
#region 命名空间
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using MiriRen.BLL;

using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
#endregion
namespace MiriRen.UI
{
    /// <summary>
    /// 重排形状上控制点的窗体
    /// </summary>
    /// <remarks>
    /// 重排一组顶点在形状中的位置，重新定义哪个顶点是起始顶点（左上角的）
    /// </remarks>
    public partial class FrmShapeFirstNode : Form
    {
        /// <summary>
        /// Set in the Load handler rather than the constructor; the selection handler, the close
        /// handler and Dispose all use it.
        /// </summary>
        NetOffice.PowerPointApi.Application app;
        List<NetOffice.PowerPointApi.Shape> markList = new List<Shape>();
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mark"></param>
        public FrmShapeFirstNode(List<NetOffice.PowerPointApi.Shape> mark)
        {
            InitializeComponent();
            // Replaces the empty list created by the field initializer with the caller's list.
            markList = mark;

        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShapeNodesChange_Load(object sender, EventArgs e)
        {
            app = Addin.app;
            // Fills the labels for whatever is already selected when the dialog opens.
            ShowSel(app.ActiveWindow.Selection);
            // Keeps the labels and button in step with the user's selection while the dialog stays
            // open.
            app.WindowSelectionChangeEvent += new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);
        }
        /// <summary>
        /// 窗口选择改变的事件
        /// </summary>
        /// <param name="Sel"></param>
        void app_WindowSelectionChange(Selection Sel)
        {
            ShowSel(Sel);
        }
        /// <summary>
        /// 点关闭窗体事件
        /// </summary>
        /// <remarks>
        /// 当窗体关闭后，焦点回到PowerPoint上
        /// </remarks>
        private void ShapeNodesChange_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Gives focus back to PowerPoint once the dialog is gone.
            app.Activate();
        }
        /// <summary>
        /// 显示选择状态组件状态
        /// </summary>
        /// <param name="sel"></param>
        private void ShowSel(Selection sel)
        {
            // Every label and the button are reset first, so any selection that fails a later
            // check leaves the button disabled and the prompt showing.
            lbShapeName.Text = "没有选择任何形状，请进行选择";
            lbAllNodesCount.Text = string.Empty;
            lbEditableNodesCount.Text = string.Empty;
            lbIsShapeClosed.Text = string.Empty;
            btnChange.Enabled = false;
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange sr = sel.ShapeRange;
                // When shapes inside a group are selected, the child range is used so the node
                // data comes from the inner shape.
                if (sel.HasChildShapeRange)
                {
                    sr = sel.ChildShapeRange;
                }
                //===========一下操作直接对第一个形状进行操作======================
                NetOffice.PowerPointApi.Shape shape = sr[1];
                Shape buildShape = null;
                // Only freeforms and canvases go on; any other shape type keeps the button
                // disabled.
                if ((shape.Type != NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform) && (shape.Type != NetOffice.OfficeApi.Enums.MsoShapeType.msoCanvas))
                {
                    lbShapeName.Text = "没有选择矢量形状！ 请选择一个矢量形状";
                    lbAllNodesCount.Text = string.Empty;
                    btnChange.Enabled = false;
                }
                else
                {
                    lbShapeName.Text = shape.Name;
                    // A canvas is read in place; only a freeform is copied below.
                    buildShape = shape;
                    if (buildShape.Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform)
                    {
                        // Node counting works on a duplicate placed at the original's position, so
                        // the edits below never touch the shape the user selected.
                        buildShape = shape.Duplicate()[1];
                        buildShape.Left = shape.Left;
                        buildShape.Top = shape.Top;
                        // Inserts a line node after node 1 and then deletes node 2, the one just
                        // inserted, so the copy ends with the same node count it started with.
                        buildShape.Nodes.Insert(1, NetOffice.OfficeApi.Enums.MsoSegmentType.msoSegmentLine, NetOffice.OfficeApi.Enums.MsoEditingType.msoEditingAuto, 0, 0);
                        buildShape.Nodes.Delete(2);
                    }
                    // Refilled on each selection with one point per node, in node order.
                    points.Clear();
                    for (int i = 1; i <= buildShape.Nodes.Count; i++)
                    {
                        float x = 0, y = 0;
                        buildShape.Nodes[i].PointF(ref x, ref y);
                        points.Add(new PointF(x,y));
                    }
                   // The counts and closed test are taken while the copy still exists, since it is
                   // deleted on the next line.
                   int shapeNodesCount = buildShape.Nodes.Count;
                   int editableNodesCount = ShapeMethod.GetShapeNodesCount(buildShape);
                   bool isClosed = Judge.IsShapeClose(buildShape);
                   // Deletes the copy only when one was made; a canvas is never deleted.
                   if (buildShape !=shape) buildShape.Delete();
                    //==================对窗体状态进行更改=====================
                    lbAllNodesCount.Text = shapeNodesCount.ToString();
                    lbEditableNodesCount.Text = editableNodesCount.ToString();
                    // Rebuilding is offered only for closed shapes.
                    if (isClosed)
                    {
                        lbIsShapeClosed.Text = "闭合";
                        btnChange.Enabled = true;
                    }
                    else
                    {

                        lbIsShapeClosed.Text = "不闭合";
                        btnChange.Enabled = false;
                    }

                }
            }
        }
        /// <summary>
        /// 点击调整按钮事件
        /// </summary>
        /// <remarks>
        /// 将用户指定的顶点作为起始顶点，然后重新生成一个新的形状
        /// </remarks>
        private void btnChange_Click(object sender, EventArgs e)
        {
            int allNodesCount = 0;
            int firstNodeIndex = 0;

            // lbAllNodesCount is blank whenever ShowSel found no usable shape, so a failed parse
            // means there is nothing to rebuild.
            bool isSuccess = int.TryParse(lbAllNodesCount.Text, out allNodesCount);

            if (!isSuccess)
            {
                MessageBox.Show("请选择矢量形状后进行此操作");
                return;
            }
     
            Selection sel = app.ActiveWindow.Selection;
            // The shape is read again from the live selection, using the child range for grouped
            // shapes, as ShowSel does.
            NetOffice.PowerPointApi.Shape shape = sel.ShapeRange[1];
            if (sel.HasChildShapeRange)
            {
                shape = sel.ChildShapeRange[1];
            }
            isSuccess = Judge.IsShapeClose(shape);
            if (!isSuccess)
            {
                MessageBox.Show("请选择一个闭合的形状");

            }
            // The label value is replaced by the live node count of the selected shape.
            allNodesCount = shape.Nodes.Count; 
            
            
            //=========形状顶点总数为：allNodesCount============
            if (int.TryParse(textBox1.Text, out firstNodeIndex))
            {
                // The index is checked from below here; a number larger than the shape's anchor
                // count is refused in the loop below.
                if (firstNodeIndex <= 0)
                {
                    MessageBox.Show("请输入一个正整数");
                    return;
                }
                
                // Row i - 1 holds the x and y of node i, so the 1-based node numbers map to
                // 0-based rows.
                float[,] node = new float[allNodesCount, 2];

                for (int i = 1; i <= allNodesCount; i++)
                {
                    float x = 0;
                    float y = 0;
                    shape.Nodes[i].PointF(ref x, ref y);
                    node[i - 1, 0] = x;
                    node[i - 1, 1] = y;
                }


                // Counts anchors while walking node indices. Example: with nodes 2 and 3 curve
                // control points and the user entering 2, i = 1 counts anchor 1, skips to 3, then
                // i = 4 counts anchor 2, so firstNodeIndex becomes 4.
                int indexInOriginShape = 0;

                for (int i = 1; i <= shape.Nodes.Count; i++)
                {
                    indexInOriginShape++;
                    if (indexInOriginShape == firstNodeIndex)
                    {
                        firstNodeIndex = i;
                        break;
                    }
                    // The last node was reached without a match: the number is larger than the
                    // shape's anchor count.
                    if (i == shape.Nodes.Count)
                    {
                        MessageBox.Show("请输入不大于可编辑顶点数量的编号");
                        return;
                    }
                    // A following curve segment means the next two nodes are its control points,
                    // so i skips them and the user's number counts only anchor nodes.
                    if (shape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                    {
                        i += 2;
                    }
                    
                   
                }

                // The new shape is added to the slide shown in the active window.
                Slide slide = app.ActiveWindow.View.Slide as Slide;
                //==========创建形状==================
                FreeformBuilder fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, node[firstNodeIndex - 1, 0], node[firstNodeIndex - 1, 1]);

                //===========自定义自由曲线形状==========
                int jj = firstNodeIndex;
                // i counts nodes consumed so that allNodesCount - 1 nodes are replayed after the
                // start node, with a curve counting as three.
                for (int i = 2; i <= allNodesCount; i++)
                {
                    jj++;
                    // Node 1 is passed over on wrap-around, so jj goes from allNodesCount to 2.
                    // Example: with 5 line nodes and a start of 3, jj visits 4, 5, 2, 3.
                    if (jj == (allNodesCount + 1))
                    {
                        jj = 2;
                    }


                    // The segment type is read from the original shape at the same index as the
                    // coordinates in node.
                    if (shape.Nodes[jj].SegmentType == MsoSegmentType.msoSegmentLine)
                    {
                        float x = node[jj - 1, 0];
                        float y = node[jj - 1, 1];
                        // When the walk returns to the start node, that point is added twice as
                        // the final nodes.
                        if (jj == firstNodeIndex)
                        {
                            fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, y);
                            fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, y);
                        }
                        else
                        {
                            fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, x, y);
                        }

                    }
                    else
                    {
                        float x = node[jj - 1, 0];
                        float y = node[jj - 1, 1];
                        // A curve reads the next two slots in node, so jj + 1 must stay below
                        // allNodesCount. Both i and jj then skip past those two control points.
                        // Corner editing makes AddNodes take all three points, not just the first.
                        float x1 = node[jj, 0];
                        float y1 = node[jj, 1];
                        float x2 = node[jj + 1, 0];
                        float y2 = node[jj + 1, 1];
                        fb.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x, y, x1, y1, x2, y2);
                        i += 2;
                        jj += 2;
                    }

                }

                //=========构建形状=================
                NetOffice.PowerPointApi.Shape resultShape = fb.ConvertToShape();

                //=======套用原来的形状格式==================
                shape.PickUp();
                // PickUp followed by Apply copies the original's formatting onto the rebuilt
                // shape.
                resultShape.Apply();

                // Placed 10 points to the right of the original, top-aligned, so both shapes stay
                // visible.
                resultShape.Left = shape.Left + shape.Width + 10;
                resultShape.Top = shape.Top;

                MessageBox.Show("执行完毕");
            }
            else
            {
                MessageBox.Show("请输入要设置为起始的点的编号");
                return;
            }
            
        }

        #region 窗体内部事件和方法

        /// <summary>
        /// Holds the node coordinates of the last shape shown by ShowSel.
        /// </summary>
        List<PointF> points = new List<PointF>();
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Removing the handler means PowerPoint no longer calls ShowSel on this form after it
            // is disposed.
            app.WindowSelectionChangeEvent -= new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Labels prefixed lb are the ones ShowSel writes; textBox1 takes the anchor number used as
        /// the new start.
        /// </summary>
        private Label lbShapeName;
        private Label label2;
        private Label lbAllNodesCount;
        private Label label4;
        private Label label5;
        private TextBox textBox1;
        private Label label6;
        private Button btnChange;
        private Label label8;
        private Label label3;
        private ToolTip toolTip1;
        private Label lbEditableNodesCount;
        private Label label1;
        private Label lbIsShapeClosed;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// btnChange starts disabled, so it can only be clicked after ShowSel has enabled it for a
        /// closed shape.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbShapeName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbAllNodesCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnChange = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbEditableNodesCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbIsShapeClosed = new System.Windows.Forms.Label();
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
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "将第";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(55, 165);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(41, 21);
            this.textBox1.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(98, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(173, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "个顶点变为起点，新建一个形状";
            // 
            // btnChange
            // 
            this.btnChange.Enabled = false;
            this.btnChange.Location = new System.Drawing.Point(24, 196);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(247, 34);
            this.btnChange.TabIndex = 4;
            this.btnChange.Text = "更改";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 233);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "（请选择一个闭合形状，然后才能使用此功能）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "可编辑顶点数量：";
            this.toolTip1.SetToolTip(this.label3, "不包含控制手柄，不包含闭合终点的数量，，如果形状中包含复合路径，该数量可能会有误差");
            // 
            // lbEditableNodesCount
            // 
            this.lbEditableNodesCount.AutoSize = true;
            this.lbEditableNodesCount.Location = new System.Drawing.Point(133, 71);
            this.lbEditableNodesCount.Name = "lbEditableNodesCount";
            this.lbEditableNodesCount.Size = new System.Drawing.Size(11, 12);
            this.lbEditableNodesCount.TabIndex = 8;
            this.lbEditableNodesCount.Text = "-";
            this.toolTip1.SetToolTip(this.lbEditableNodesCount, "不包含控制手柄，不包含闭合终点的数量，，如果形状中包含复合路径，该数量可能会有误差");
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
            // FrmShapeFirstNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 277);
            this.Controls.Add(this.lbIsShapeClosed);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbEditableNodesCount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbAllNodesCount);
            this.Controls.Add(this.lbShapeName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "ShapeNodesChange";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更改顶点顺序";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ShapeNodesChange_FormClosed);
            this.Load += new System.EventHandler(this.ShapeNodesChange_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

    }
}

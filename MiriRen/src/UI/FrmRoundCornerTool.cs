/*
 * A PowerPoint dialog that rounds the corners of the selected freeform or ink shapes. On load it
 * subscribes to the application's selection-change event, and each change rebuilds the list of
 * such shapes, sets the status text and which controls are enabled, and, for a lone shape, lists
 * its vertices in the combo box. The radius is kept in centimetres and points through RadiusCM,
 * fed by the numeric box. The button passes each shape to ShapeMethod.RoundCorner, moves name,
 * formatting and stacking position onto each result and deletes the original. Closing saves the
 * radius and removes the event handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelteRo;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using MiriRen.Core;
using Font = System.Drawing.Font;

namespace MiriRen.UI
{
    /// <summary>
    /// PowerPoint的圆角工具
    /// </summary>
    /// <remarks>2013/2/26</remarks>
    public class FrmRoundCornerTool : Form
    {
        string shapeReminderNoVector = "没有选择矢量形状，\n请选择一个可编辑顶点的矢量形状";
        /// <summary>
        /// Besides being shown, this text marks the multi-shape state:
        /// radioSingleNode_CheckedChanged compares labelStatus.Text with it to learn that several
        /// shapes are selected.
        /// </summary>
        string shapeReminderMult = "已选择多个矢量形状";

        /// <summary>
        /// Written by the numeric box's ValueChanged and KeyUp handlers and again on each button
        /// click.
        /// </summary>
        public double RadiusCM
        {
            get { return _radiusCM; }
            set
            {
                _radiusCM = value;
                // The point value is updated together with the centimetre value, so RoundCorner
                // always gets the radius in points.
                _radiusPt = MyConvert.CMtoP(value);
            }
        }
        NetOffice.PowerPointApi.Application app;
        /// <summary>
        /// Filled by RefreshStatus to drive the UI only; btnDo_Click reads the selection again
        /// instead of using this list.
        /// </summary>
        List<Shape> shapes = new List<Shape>();
        double _radiusCM = 0;
        /// <summary>
        /// Only the RadiusCM setter writes this, which keeps it equal to _radiusCM converted to
        /// points.
        /// </summary>
        double _radiusPt = 0;

        public FrmRoundCornerTool()
        {
            InitializeComponent();

            // The combo shows each ComboxItem's EditedIndex, the 1-based vertex number, while
            // NodeIndex stays hidden.
            comboBox1.DisplayMember = "EditedIndex";
        }

        #region FormLoad

        private void RoundCornerTool_Load(object sender, EventArgs e)
        {
            app = Addin.app;
            // Stays attached until FormClosed removes it, so every selection change in PowerPoint
            // refreshes this form while it is open.
            app.WindowSelectionChangeEvent += new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);

            RefreshStatus();

            numericUpDown1.Value = Convert.ToDecimal(CustomSettings.Default.RoundCornerRadiusCM);  //注意要放在后面，否则会调用两次ValueChanged事件
        }
        #endregion

        #region FormEvents
        private void app_WindowSelectionChange(Selection Sel)
        {
            RefreshStatus();
        }
        #endregion

        private void RefreshStatus()
        {
            // The list is rebuilt from scratch on every selection change, so it never keeps shapes
            // from an earlier selection.
            shapes.Clear();
            Selection selection = app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange sr = selection.ShapeRange;
                // When shapes inside a group are selected, the child range holds them rather than
                // the whole group.
                if (selection.HasChildShapeRange) sr = selection.ChildShapeRange;
                foreach (Shape item in sr)
                {
                    // Only freeforms and ink are kept; any other shape type in the selection is
                    // ignored.
                    if (item.Type == MsoShapeType.msoFreeform || item.Type == MsoShapeType.msoInk)
                    {
                        shapes.Add(item);
                    }
                }
            }
            if (shapes.Count == 0)
            {
                labelStatus.Text = shapeReminderNoVector;
                groupBox1.Enabled = false;
                btnDo.Enabled = false;
            }
            else
            {
                groupBox1.Enabled = true;
                btnDo.Enabled = true;
                // The designer starts this radio disabled, so it becomes usable only once at least
                // one editable shape is selected.
                radioSingleNode.Enabled = true;
                if (shapes.Count == 1)
                {
                    labelStatus.Text = shapes[0].Name;
                    FillCombox(shapes[0]);
                }
                else
                {
                    radioSingleNode.Enabled = true;
                    labelStatus.Text = shapeReminderMult;
                    // Single-vertex mode needs exactly one shape. With several selected it is
                    // switched back to all corners.
                    if (radioSingleNode.Checked)
                    {
                        RefuseSingleNodeForMultipleShapes();
                    }
                }
            }
        }

        /// <summary>
        /// Called only when exactly one shape is selected. The insert and delete below edit the
        /// real shape in the document, and ink shapes skip that step.
        /// </summary>
        private void FillCombox(Shape shape)
        {
            comboBox1.Items.Clear();
            //如果是闭合的形状，插入一个点，防止第一个节点有问题
            if (shape.Type == MsoShapeType.msoFreeform)
            {
                //线条不能插入节点啊
                shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0, 0, 0);
                // The inserted node becomes index 2, so deleting index 2 leaves the node count as
                // it was.
                shape.Nodes.Delete(2);
            }
            ShapeNodes nodes = shape.Nodes;
            int vertexCount = 0;
            List<int> vertexNodeIndexes = new List<int>();
            // This counts vertices, not raw nodes. A segment that is not a line brings two control
            // nodes, which are skipped. For example, nodes 1 to 4 with a curve at node 2 count as
            // 2 vertices, 1 and 4.
            for (int i = 1; i <= nodes.Count; i++)
            {
                vertexCount++;
                vertexNodeIndexes.Add(i);
                // Stops at the last node, so nodes[i + 1] is never read past the end.
                if (i == nodes.Count) break;
                // A non-line segment type on node i + 1 means nodes i + 1 and i + 2 are control
                // points; i jumps by 2 and the loop's i++ lands on i + 3. With i = 1 and a curve
                // at node 2, the next vertex read is node 4.
                if (nodes[i + 1].SegmentType != MsoSegmentType.msoSegmentLine)
                {
                    i += 2;  //如果下一个图形有控制杆，跳过接下来的这两个点
                }
            }

            // The list shows vertex ordinals from 1 to vertexCount; NodeIndex is the vertex's raw
            // node index, which RoundCorner compares with.
            for (int i = 1; i <= vertexCount; i++)   //显示给用户数从1开始
            {
                //添加前清理！清理！切记切记！
                ComboxItem item = new ComboxItem() { EditedIndex = i, NodeIndex = vertexNodeIndexes[i - 1] };
                comboBox1.Items.Add(item);
            }
            // With an empty list, setting SelectedIndex to 0 would throw, so the first vertex is
            // preselected only when one exists.
            if (vertexCount >= 1)
            {
                comboBox1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checking radioAllNodes unchecks radioSingleNode in the same group, whose CheckedChanged
        /// handler then disables the combo.
        /// </summary>
        private void RefuseSingleNodeForMultipleShapes()
        {
            MessageBox.Show("选中多个形状的情况下暂不支持对单个顶点进行倒圆角");
            radioAllNodes.Checked = true;
        }



        private void RoundCornerTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The setting is stored as a single-precision value.
            CustomSettings.Default.RoundCornerRadiusCM = Convert.ToSingle(Convert.ToDouble(numericUpDown1.Value));
            // The numeric box's value is saved, not RadiusCM, so text typed but never committed by
            // the control is not stored.
            CustomSettings.Default.Save();  //自定义工具的全局设置
        }

        private void RoundCornerTool_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same instance and method compares equal, so this removes the
            // handler that was added on load.
            app.WindowSelectionChangeEvent -= new Application_WindowSelectionChangeEventHandler(app_WindowSelectionChange);
            // Gives focus back to the PowerPoint window after the dialog is gone.
            app.Activate();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            RadiusCM = Convert.ToDouble(numericUpDown1.Value);
        }

        private void numericUpDown1_KeyUp(object sender, KeyEventArgs e)
        {
            double temp = 0;
            // Typed text is parsed on each key so the radius follows the entry before the control
            // commits it. Text that does not parse leaves the radius as it was.
            if (double.TryParse(numericUpDown1.Text, out temp))
            {
                RadiusCM = temp;
            }
        }

        /// <summary>
        /// The vertex combo is usable only in single-vertex mode.
        /// </summary>
        private void radioAllNodes_CheckedChanged(object sender, EventArgs e)
        {
            if (radioAllNodes.Checked)
            {
                comboBox1.Enabled = false;
            }
            else
            {
                comboBox1.Enabled = true;
            }
        }

        private void radioSingleNode_CheckedChanged(object sender, EventArgs e)
        {
            if (radioSingleNode.Checked)
            {
                //加载多选时的提醒
                if (labelStatus.Text == shapeReminderMult)
                {
                    RefuseSingleNodeForMultipleShapes();
                }
                else
                {
                    comboBox1.Enabled = true;
                }
            }
            else
            {
                comboBox1.Enabled = false;
            }
        }

        #region 处理按钮
        private void btnDo_Click(object sender, EventArgs e)
        {
            // Reading the control again makes the radius current even if ValueChanged never fired,
            // as happens when the saved setting equals the control's starting value of 1.
            RadiusCM = Convert.ToDouble(numericUpDown1.Value);
            List<Shape> backupShape = new List<Shape>(); //baqup防止第一个失败以后的批量操作失效混乱
            List<Shape> newshape = new List<Shape>();  //newshape 防止第一个生成失败循环第二次时null查错
            Selection selection = app.ActiveWindow.Selection;
            if (!(selection.Type == PpSelectionType.ppSelectionShapes))
            {
                MessageBox.Show("请选择矢量形状，可以选择多个进行批量操作");
                return;
            }
            // Same selection and type filter as RefreshStatus, applied to the live selection at
            // click time.
            ShapeRange sr = selection.ShapeRange;
            if (selection.HasChildShapeRange) sr = selection.ChildShapeRange;
            foreach (Shape item in sr)
                if (item.Type == MsoShapeType.msoFreeform || item.Type == MsoShapeType.msoInk)  //涂墨角部处理有问题，未修复
                    backupShape.Add(item);
            if (backupShape.Count == 0)
            {
                MessageBox.Show("请选择矢量形状，可以选择多个进行批量操作");
                return;
            }

            Slide slide = app.ActiveWindow.View.Slide as Slide;
            if (radioAllNodes.Checked)
            {
                for (int i = 0; i < backupShape.Count; i++)
                {
                    Shape orgshape = backupShape[i];
                    // -1 is passed whenever all corners are chosen. Single-vertex mode passes the
                    // chosen ordinal instead.
                    Shape shape = ShapeMethod.RoundCorner(slide, orgshape, _radiusPt, -1);// <<<<---Item非x方法，i从0开始，更加坐标概念
                    newshape.Add(shape);
                }
            }
            else
            {
                // The selected item's NodeIndex is the raw node index of the vertex the user chose.
                int nodeIndex = ((ComboxItem)comboBox1.SelectedItem).NodeIndex;
                foreach (Shape item in backupShape)
                {
                    Shape shape = ShapeMethod.RoundCorner(slide, item, _radiusPt, nodeIndex);
                    newshape.Add(shape);
                }
            }

            // Works from the last collected shape back to the first, and each original is deleted
            // only after its copy has taken over its name, look and place in the stack.
            for (int i = backupShape.Count - 1; i >= 0; i--)
            {
                if (newshape.Count == i) break;
                // PickUp and Apply carry the original's formatting onto its rounded copy. newshape
                // was filled in the same order as backupShape, so index i pairs each copy with its
                // own source.
                backupShape[i].PickUp();
                newshape[i].Apply();
                // Giving the copy the original's name keeps any lookup by shape name working after
                // the original is removed.
                newshape[i].Name = backupShape[i].Name;
                // Each copy starts at the top of the stack, so it steps back one level at a time
                // until it sits no higher than its original. The original is deleted afterwards,
                // which leaves the copy where the original was.
                while (newshape[i].ZOrderPosition > backupShape[i].ZOrderPosition)
                {
                    newshape[i].ZOrder(MsoZOrderCmd.msoSendBackward);
                }
                backupShape[i].Delete();
            }
            // Shown after every shape has been processed.
            MessageBox.Show("完成");
        }
        #endregion

        #region Designer

        private IContainer components = null;
        private NumericUpDown numericUpDown1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelStatus;
        private RadioButton radioAllNodes;
        private RadioButton radioSingleNode;
        private ComboBox comboBox1;
        private Button btnDo;
        private GroupBox groupBox1;

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, their layout and the event wiring; runs once from the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRoundCornerTool));
            this.numericUpDown1 = new NumericUpDown();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labelStatus = new Label();
            this.radioAllNodes = new RadioButton();
            this.radioSingleNode = new RadioButton();
            this.comboBox1 = new ComboBox();
            this.btnDo = new Button();
            this.groupBox1 = new GroupBox();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Font = new Font("微软雅黑", 10F);
            this.numericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown1.Location = new Point(125, 61);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(74, 25);
            this.numericUpDown1.TabIndex = 0;
            this.numericUpDown1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.ValueChanged += new EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown1.KeyUp += new KeyEventHandler(this.numericUpDown1_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10F);
            this.label1.Location = new Point(20, 61);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "倒圆角半径：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10F);
            this.label2.Location = new Point(205, 61);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 20);
            this.label2.TabIndex = 1;
            this.label2.Text = "厘米";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 10F);
            this.label3.Location = new Point(20, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(107, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "当前选中形状：";
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Font = new Font("微软雅黑", 10F);
            this.labelStatus.Location = new Point(131, 4);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new Size(219, 40);
            this.labelStatus.TabIndex = 1;
            this.labelStatus.Text = "没有选择矢量形状，\n请选择一个可编辑顶点的矢量形状";
            // 
            // radioAllNodes
            // 
            this.radioAllNodes.AutoSize = true;
            this.radioAllNodes.Checked = true;
            this.radioAllNodes.Location = new Point(14, 25);
            this.radioAllNodes.Name = "radioAllNodes";
            this.radioAllNodes.Size = new Size(111, 24);
            this.radioAllNodes.TabIndex = 2;
            this.radioAllNodes.TabStop = true;
            this.radioAllNodes.Text = "所有角部顶点";
            this.radioAllNodes.UseVisualStyleBackColor = true;
            this.radioAllNodes.CheckedChanged += new EventHandler(this.radioAllNodes_CheckedChanged);
            // 
            // radioSingleNode
            // 
            this.radioSingleNode.AutoSize = true;
            this.radioSingleNode.Enabled = false;
            this.radioSingleNode.Location = new Point(172, 25);
            this.radioSingleNode.Name = "radioSingleNode";
            this.radioSingleNode.Size = new Size(83, 24);
            this.radioSingleNode.TabIndex = 3;
            this.radioSingleNode.Text = "单个顶点";
            this.radioSingleNode.UseVisualStyleBackColor = true;
            this.radioSingleNode.CheckedChanged += new EventHandler(this.radioSingleNode_CheckedChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] { "1" });
            this.comboBox1.Location = new Point(260, 23);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(49, 27);
            this.comboBox1.TabIndex = 4;
            // 
            // btnDo
            // 
            this.btnDo.Font = new Font("微软雅黑", 10F);
            this.btnDo.Location = new Point(143, 204);
            this.btnDo.Margin = new Padding(2);
            this.btnDo.Name = "btnDo";
            this.btnDo.Size = new Size(99, 45);
            this.btnDo.TabIndex = 5;
            this.btnDo.Text = "生成圆角";
            this.btnDo.UseVisualStyleBackColor = true;
            this.btnDo.Click += new EventHandler(this.btnDo_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.radioSingleNode);
            this.groupBox1.Controls.Add(this.radioAllNodes);
            this.groupBox1.Font = new Font("微软雅黑", 10F);
            this.groupBox1.Location = new Point(25, 115);
            this.groupBox1.Margin = new Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(2);
            this.groupBox1.Size = new Size(325, 59);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选项";
            // 
            // FrmRoundCornerTool
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 266);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericUpDown1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRoundCornerTool";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "圆角工具";
            this.FormClosing += new FormClosingEventHandler(this.RoundCornerTool_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.RoundCornerTool_FormClosed);
            this.Load += new EventHandler(this.RoundCornerTool_Load);
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// One combo entry per vertex: EditedIndex is the 1-based number the user sees and
        /// NodeIndex is that vertex's raw index in ShapeNodes. In the 4-node curve example, the
        /// entries are (1, 1) and (2, 4).
        /// </summary>
        private class ComboxItem
        {
            public int EditedIndex { get; set; }
            public int NodeIndex { get; set; }
        }
    }
}

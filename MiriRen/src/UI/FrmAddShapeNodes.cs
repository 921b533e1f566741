/*
 * Inserts extra vertices into the shapes selected in PowerPoint through NetOffice, either into one
 * chosen segment or into every segment. On load the saved settings are copied into the radio
 * buttons and spinners, and GetSelectedShapes collects the freeform, line and autoshape items from
 * the selection into _shapes and fills the segment combo. Each option change updates the fields
 * _addRange, _addType, _addCount, _addPercent and _lineIndex, and, while preview is ticked,
 * redraws numbered oval marks on the slide, which are kept in _marks. OK calls AddNodeBySingle,
 * which inserts nodes into the chosen segment in place, or AddNodeByAll, which rebuilds each shape
 * as a new freeform with the extra nodes, moves the source's position, format, name and animation
 * onto it and deletes the source. Closing deletes the preview marks, detaches the selection
 * handler and saves the settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using WelteRo;
using MiriRen.BLL;

namespace MiriRen.UI
{
    /// <summary>
    /// 手动选择 形状的部分边,插入顶点
    /// </summary>
    public partial class FrmAddShapeNodes : Form
    {
        /// <summary>
        /// PowerPoint application taken from Addin.app. It is used to read the selection, to switch
        /// focus and to subscribe to selection changes.
        /// </summary>
        NetOffice.PowerPointApi.Application app;
        /// <summary>
        /// Slide read once in the constructor; preview marks are added to it. AddNodeByAll and
        /// btnMark_Click read the active slide again into locals of their own.
        /// </summary>
        Slide slide = null;
        /// <summary>
        /// Shapes being edited. GetSelectedShapes refills it, and the OK handler passes this same
        /// list to AddNodeBySingle/AddNodeByAll, which remove every entry that is not a freeform.
        /// </summary>
        List<Shape> _shapes;
        /// <summary>
        /// Preview marks. In CalculateAll the mark labelled n sits at index n - 1, and RemoveMarks
        /// trims the list from the end.
        /// </summary>
        List<Shape> _marks;//自动插值的标记

        /// <summary>
        /// Refers to the list held in AppCache.markList rather than a copy, so vertex marks made by
        /// btnMark_Click stay listed after this form closes until button3_Click clears them.
        /// </summary>
        List<Shape> _nodeMarks;//显示可编辑节点

        AddRange _addRange;
        AddType _addType;
        int _addCount;
        double _addPercent;
        /// <summary>
        /// Diameter of a preview mark in points; marks are centred by subtracting half of it from
        /// the point's coordinates. btnMark_Click uses its own 12.
        /// </summary>
        float markDiameter = 16;

        /// <summary>
        /// 1-based number of the editable segment picked in comboBoxNodes; it stays 0 until the
        /// combo gets a selection.
        /// </summary>
        int _lineIndex = 0;
        /// <summary>
        /// True while the form waits for the user to select shapes in PowerPoint (see
        /// label1_Click).
        /// </summary>
        bool _isSelectShape = false;
        public FrmAddShapeNodes()
        {
            // The controls must exist before the fields below are set, because later handlers use
            // both.
            InitializeComponent();
            app = Addin.app;
            // The cast gives null when the active view's object is not a Slide.
            slide = app.ActiveWindow.View.Slide as Slide;
            _shapes = new List<Shape>();
            _marks = new List<Shape>();
            // Shares the cached list object, so adding or clearing here also changes
            // AppCache.markList.
            _nodeMarks = MiriRen.DAL.AppCache.markList;
        }
        #region UI 初始化
        /// <summary>
        /// The order matters: ReadSetting checks radio buttons and sets spinner values, which raise
        /// change handlers that may call Preview, but _shapes is still empty at that point, so
        /// Preview returns at once. Only then are the shapes read from the selection.
        /// </summary>
        private void AddShapeNodes_Load(object sender, EventArgs e)
        {

            //读取界面设置
            ReadSetting();
            //获取选中的矢量形状，并显示顶点数
            GetSelectedShapes(app.ActiveWindow.Selection);
        }
        /// <summary>
        /// 读取设置、界面显示状态初始化
        /// </summary>
        private void ReadSetting()
        {
            // An X of 0 is taken to mean that no position was saved, so the form keeps its
            // CenterScreen start; a saved position whose X is exactly 0 is ignored as well.
            int formX = CustomSettings.Default.AddShapeNodeFormLocationX;
            int formY = CustomSettings.Default.AddShapeNodeFormLocationY;

            //窗口位置
            if (formX != 0)
                Location = new Point(formX, formY);

            //添加方式
            _addRange = (AddRange)CustomSettings.Default.AddShapeNodeRange;
            //添加类型
            _addType = (AddType)CustomSettings.Default.AddShapeNodeType;

            //直线时，添加时，新节点的数量。贝塞尔曲线时，两控制点之间添加新顶点的数量
            _addCount = CustomSettings.Default.AddShpaeNodeCount;
            //直线时，添加时，新节点的百份比
            _addPercent = CustomSettings.Default.AddShapeNodePercent;

            // A stored range that matches neither Single nor All falls back to the whole-curve
            // option.
            switch (_addRange)
            {
                case AddRange.Single:
                    rbSingle.Checked = true;
                    break;
                case AddRange.All:
                    rbAll.Checked = true;
                    break;
                default:
                    rbFull.Checked = true;
                    break;
            }
            // Any stored type other than Count falls back to Percent.
            switch (_addType)
            {
                case AddType.Count:
                    rbCount.Checked = true;
                    break;
                default:
                    rbPercent.Checked = true;
                    break;
            }
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum, so the stored count must lie in the spinner's 1–30 range, and the
            // stored percent within updownPercent's range.
            updownNumber.Value = _addCount;
            // The percent spinner runs from 0 to 0.99 in 0.1 steps with two decimals, so
            // _addPercent is a fraction of a segment: 0.5 means its midpoint.
            updownPercent.Value = (decimal)_addPercent;
            // Setting Checked raises cbPreview_CheckedChanged, which previews only when shapes are
            // already loaded.
            cbPreview.Checked = CustomSettings.Default.AddShapeNodePreview;
        }
        /// <summary>
        /// 保存设置
        /// </summary>
        private void SaveSetting()
        {
            #region 方法设置保存
            //添加范围
            if (rbSingle.Checked)
            {
                // Stored as the enum's integer value; ReadSetting casts it back, so the enum
                // numbers define the saved format.
                CustomSettings.Default.AddShapeNodeRange = (int)AddRange.Single;
            }
            else if (rbAll.Checked)
            {
                CustomSettings.Default.AddShapeNodeRange = (int)AddRange.All;
            }
            else if (rbFull.Checked)
            {
                CustomSettings.Default.AddShapeNodeRange = (int)AddRange.Full;
            }
            //添加类型
            if (rbCount.Checked)
            {
                // Any state other than Count being checked is stored as Percent, matching the
                // fallback in ReadSetting.
                CustomSettings.Default.AddShapeNodeType = (int)AddType.Count;
            }
            else
            {
                CustomSettings.Default.AddShapeNodeType = (int)AddType.Percent;
            }
            //添加数值
            int addCount;
            // updownNumber has no decimal places, so its value prints as a whole number such as
            // "3" and the parse succeeds; on failure the previous setting is kept.
            if (int.TryParse(updownNumber.Value.ToString(), out addCount))
            {
                CustomSettings.Default.AddShpaeNodeCount = addCount;
            }
            double addPercent;
            // ToString and TryParse both use the current culture, so for example "0.50"
            // round-trips to 0.5.
            if (double.TryParse(updownPercent.Value.ToString(), out addPercent))
            {
                CustomSettings.Default.AddShapeNodePercent = addPercent;
            }

            // The preview flag is saved even though cbPreview is disabled in the designer.
            CustomSettings.Default.AddShapeNodePreview = cbPreview.Checked;
            #endregion

            //保存窗口位置
            CustomSettings.Default.AddShapeNodeFormLocationX = Location.X;
            CustomSettings.Default.AddShapeNodeFormLocationY = Location.Y;

            // Without Save the values only live in memory for this session.
            CustomSettings.Default.Save();
        }
        private void AddShapeNodes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Preview marks are removed before the settings are saved, a pick still waiting for a
            // selection is ended, and focus is handed back to PowerPoint.
            RemoveMarks(0);
            app.WindowSelectionChangeEvent -= app_WindowSelectionChange;
            SaveSetting();
            app.Activate();
        }
        #endregion

        #region 方法选择
        #region 参数设置修改事件
        /// <summary>
        /// Stores the fraction and redraws the preview only while preview is on.
        /// </summary>
        private void updownPercent_ValueChanged(object sender, EventArgs e)
        {
            _addPercent = (double)updownPercent.Value;
            if (cbPreview.Checked)
                Preview();
        }
        /// <summary>
        /// The spinner holds whole numbers, so the int cast loses nothing.
        /// </summary>
        private void updownNumber_ValueChanged(object sender, EventArgs e)
        {
            _addCount = (int)updownNumber.Value;
            if (cbPreview.Checked)
                Preview();
        }
        /// <summary>
        /// The items are the strings "1".."n" added by GetSelectedShapes, so the text converts to
        /// the 1-based segment number; this also runs when GetSelectedShapes sets SelectedIndex to
        /// 0, giving _lineIndex = 1.
        /// </summary>
        private void comboBoxNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            _lineIndex = Convert.ToInt32(comboBoxNodes.Text);
            if (cbPreview.Checked)
                Preview();
        }
        #region 界面单选框设置和预览
        /// <summary>
        /// 设置参数面板状态
        /// </summary>
        private void rbSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the other two range handlers, this one only updates the panel and the range;
            // it does not call Preview.
            ShowPanel();
        }
        /// <summary>
        /// Switching radio buttons raises CheckedChanged on both the one that turned off and the
        /// one that turned on; ShowPanel reads the current checked state, so both calls produce the
        /// same result.
        /// </summary>
        private void brAll_CheckedChanged(object sender, EventArgs e)
        {
            ShowPanel();
            if (cbPreview.Checked)
                Preview();
        }
        private void rbFull_CheckedChanged(object sender, EventArgs e)
        {
            ShowPanel();
            if (cbPreview.Checked)
                Preview();
        }
        #endregion
        #endregion
        #region 控件显示
        /// <summary>
        /// Shows the segment picker only for single-segment mode and derives _addRange from
        /// whichever radio is checked; with none checked it falls back to Full.
        /// </summary>
        void ShowPanel()
        {
            panel1.Visible = rbSingle.Checked;
            _addRange = rbSingle.Checked ? AddRange.Single : rbAll.Checked ? AddRange.All : AddRange.Full;
        }
        #endregion
        #region 预览
        /// <summary>
        /// Does nothing without shapes. Single and All dispatch to their own routines, and Full has
        /// no preview step.
        /// </summary>
        void Preview()
        {
            if (_shapes.Count == 0)
                return;
            else
                switch (_addRange)
                {
                    case AddRange.Single:
                        PreviewSingle();
                        break;
                    case AddRange.All:
                        CalculateAll();
                        break;
                    case AddRange.Full:
                        break;
                }
        }
        /// <summary>
        /// 设置标记顶点属性
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="mark"></param>
        void FormatMark(string txt, Shape mark)
        {
            // An empty string gives an unlabelled mark, as used by AddMarks.
            mark.TextFrame2.TextRange.Text = txt;
            mark.TextFrame2.TextRange.Font.Size = 8;
            mark.TextFrame2.MarginBottom = 0;
            mark.TextFrame2.MarginLeft = 0;
            mark.TextFrame2.MarginRight = 0;
            mark.TextFrame2.MarginTop = 0;
            mark.Fill.ForeColor.RGB = 255;
            mark.Line.Visible = MsoTriState.msoFalse;
        }
        /// <summary>
        /// 显示添加点时，标记形状
        /// </summary>
        void AddMarks(int marksCount)
        {
            // Grows or shrinks _marks to exactly marksCount; new marks are created at the slide
            // origin with no label and are positioned later by the caller.
            if (_marks.Count > marksCount)
            {
                //删除多余标记
                RemoveMarks(marksCount);
            }
            else
            {
                //添加标记形状
                while (_marks.Count < marksCount)
                {
                    Shape mark = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 0, 0, markDiameter, markDiameter);
                    FormatMark("", mark);
                    _marks.Add(mark);
                }
            }
        }

        /// <summary>
        /// 删除多余的标记点
        /// </summary>
        /// <param name="retainedCount"></param>
        void RemoveMarks(int retainedCount)
        {
            // Pops marks from the end until retainedCount remain, deleting each one from the
            // slide; RemoveMarks(0) clears them all.
            while (_marks.Count > retainedCount)
            {
                if (_marks[_marks.Count - 1] != null)
                {
                    // A mark already deleted on the slide is skipped.
                    try
                    {
                        // A COMException, raised when the shape no longer exists on the slide, is
                        // swallowed so the entry is still removed from the list.
                        _marks[_marks.Count - 1].Delete();
                    }
                    catch (System.Runtime.InteropServices.COMException) { }
                    _marks.RemoveAt(_marks.Count - 1);
                }
            }
        }
        /// <summary>
        /// 预览单段添加
        /// </summary>
        void PreviewSingle()
        {
            // Count mode reserves _addCount marks for each selected shape before they are placed;
            // Percent mode has no preview step.
            switch (_addType)
            {
                case AddType.Count:
                    AddMarks(_addCount * _shapes.Count);
                    MoveMarks_Single_Count();
                    break;
                case AddType.Percent:
                    break;
            }
        }
        /// <summary>
        /// For each shape, walks the nodes to find the start of segment _lineIndex and reads that
        /// segment's end points, plus its control points for a curve.
        /// </summary>
        void MoveMarks_Single_Count()
        {
            int marksCount = _addCount;
            foreach (Shape shp in _shapes)
            {
                //获取用户编辑的顶点所在位置
                int nodeIndex = 0;
                // i is declared outside the loop so that, after the break, it still holds the node
                // where the chosen segment starts.
                int i = 1;
                for (; i <= shp.Nodes.Count; i++)
                {
                    nodeIndex++;
                    if (nodeIndex == _lineIndex)
                    {
                        break;
                    }
                    else if (shp.Nodes[i].SegmentType == MsoSegmentType.msoSegmentCurve)
                        i += 2;
                }
                // Filled by ref by PpSegmentLine.Points or PpBezierCurve.Points; _c1/_c2 are the
                // two control points of a cubic curve.
                float x1 = 0, y1 = 0, x2_c1 = 0, y2_c1 = 0, x3_c2 = 0, y3_c2 = 0, x4 = 0, y4 = 0;
                if (shp.Nodes[i].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    PpSegmentLine.Points(shp, i, ref x1, ref y1, ref x4, ref y4);
                }
                else
                {
                    PpBezierCurve.Points(shp, i, ref x1, ref y1, ref x2_c1, ref y2_c1, ref x3_c2, ref y3_c2, ref x4, ref y4);
                }
            }
        }
        void CalculateSingle()
        {

        }
        /// <summary>
        /// 在每个段上添加节点，并且移动到对应的位置
        /// </summary>
        void CalculateAll()
        {
            switch (_addType)
            {
                case AddType.Count:
                    //起始位置
                    int n = 0;
                    for (int i = 0; i < _shapes.Count; i++)
                    {
                        Shape shp = _shapes[i];
                        //编辑节点数
                        int editedNodeCount = ShapeMethod.VisibleEditedNodesCount(shp.Nodes);
                        //顶点序号
                        int nodeIndex = 0;
                        //去掉多余的标记图形
                        if (_marks.Count > n)
                        {
                            RemoveMarks(n);
                        }
                        // j visits only segment start nodes; stopping at Nodes.Count - 1 keeps
                        // Nodes[j + 1] valid. The type of node j + 1 tells whether the segment
                        // from j is a line or a curve.
                        for (int j = 1; j < shp.Nodes.Count; j++)
                        {
                            nodeIndex++;
                            //当遍历的当前点与顶点的下一点为直线时
                            //处理直线段--均分直线段
                            if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentLine)
                            {
                                float x1 = 0, y1 = 0, x4 = 0, y4 = 0;
                                PpSegmentLine.Points(shp, j, ref x1, ref y1, ref x4, ref y4);
                                //需要添加的数量
                                for (int r = 0; r <= _addCount; r++)
                                {
                                    n++;
                                    float x, y;//徉计算的新点x,y
                                    // A weighted average of the two end points: r/(_addCount + 1)
                                    // of the way from (x1, y1) to (x4, y4).
                                    x = (float)((x4 * r + (_addCount + 1 - r) * x1) * 1.0 / (_addCount + 1));
                                    y = (float)((y4 * r + (_addCount + 1 - r) * y1) * 1.0 / (_addCount + 1));
                                    //打标记，注意中间位置
                                    float mx = x - markDiameter / 2, my = y - markDiameter / 2;
                                    //画点
                                    if (_marks.Count < n)
                                    {
                                        Shape mark = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, mx, my, markDiameter, markDiameter);
                                        FormatMark(n.ToString(), mark);
                                        _marks.Add(mark);
                                    }
                                    else
                                    {
                                        _marks[n - 1].Left = mx;
                                        _marks[n - 1].Top = my;
                                        _marks[n - 1].TextFrame2.TextRange.Text = n.ToString();
                                    }
                                }
                            }
                            //处理曲线--通过sub函数，弦长法，均分曲线
                            else
                            {
                                // For a curve the arc length is split into _addCount + 1 equal
                                // parts, and n is advanced by _addCount so later mark numbers
                                // account for these positions. Example: a length of 90 with
                                // _addCount = 2 gives parts of 30.
                                float x1 = 0, y1 = 0, x2_c1 = 0, y2_c1 = 0, x3_c2 = 0, y3_c2 = 0, x4 = 0, y4 = 0;
                                PpBezierCurve.Points(shp, j, ref x1, ref y1, ref x2_c1, ref y2_c1, ref x3_c2, ref y3_c2, ref x4, ref y4);
                                //求曲线总长
                                YHLine line = new BezierCurve(x1, y1, x2_c1, y2_c1, x3_c2, y3_c2, x4, y4);
                                double totalLength = line.Length;
                                //每小段长度,将区间[0,1]进行n等份，n为要插入顶点的数量
                                //           总长度(包括顶点)÷(n+1)
                                double everityLength = totalLength / (_addCount + 1);

                                double currentLength = -everityLength;
                                for (int r = 0; r < _addCount; r++)
                                {
                                    n++;
                                    currentLength += everityLength;
                                }
                                // Skips the curve's two control nodes so the loop's j++ lands on
                                // the curve's end node, which starts the next segment.
                                j += 2;
                            }
                        }
                    }
                    break;
                case AddType.Percent:
                    break;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// rbPercent_CheckedChanged and rbCount_CheckedChanged do the same work: the spinner for
        /// the checked mode is enabled, the other disabled, and the mode is derived from the
        /// current radio state.
        /// </summary>
        private void rbPercent_CheckedChanged(object sender, EventArgs e)
        {
            updownNumber.Enabled = rbCount.Checked;
            updownPercent.Enabled = rbPercent.Checked;
            _addType = rbCount.Checked ? AddType.Count : AddType.Percent;
            if (cbPreview.Checked)
                Preview();
        }
        private void rbCount_CheckedChanged(object sender, EventArgs e)
        {
            updownNumber.Enabled = rbCount.Checked;
            updownPercent.Enabled = rbPercent.Checked;
            _addType = rbCount.Checked ? AddType.Count : AddType.Percent;
            if (cbPreview.Checked)
                Preview();
        }

        /// <summary>
        /// Unchecking does not remove marks already drawn; they are deleted when the form closes.
        /// </summary>
        private void cbPreview_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPreview.Checked)
            {
                Preview();
            }
        }
        #region 形状选取
        /// <summary>
        /// Toggles pick mode. While picking, a click cancels it and returns focus to the form.
        /// Otherwise the current selection is tried first, and only if it yields no usable shape
        /// does the form subscribe to selection changes, show the status strip and hand focus to
        /// PowerPoint.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            if (_isSelectShape)
            {
                app.WindowSelectionChangeEvent -= app_WindowSelectionChange;
                _isSelectShape = false;
                statusStrip1.Visible = false;
                this.Activate();
            }
            else
            {
                if (!GetSelectedShapes(app.ActiveWindow.Selection))
                {
                    _isSelectShape = true;
                    statusStrip1.Visible = true;
                    app.WindowSelectionChangeEvent += app_WindowSelectionChange;
                    app.Activate();
                }
            }
        }

        /// <summary>
        /// Runs on every selection change while picking; the first selection with usable shapes
        /// ends the pick mode and brings the form back.
        /// </summary>
        void app_WindowSelectionChange(Selection Sel)
        {
            if (GetSelectedShapes(Sel))
            {
                app.WindowSelectionChangeEvent -= app_WindowSelectionChange;
                _isSelectShape = false;
                statusStrip1.Visible = false;
                this.Activate();
            }
        }

        /// <summary>
        /// Returns true only when the selection is a shape selection containing at least one
        /// freeform, line or autoshape. As a side effect it fills _shapes and listBox1 and lists
        /// segment numbers 1..n in comboBoxNodes, where n is the smallest editable-segment count
        /// among the shapes.
        /// </summary>
        bool GetSelectedShapes(Selection Sel)
        {
            if (Sel.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange shpRange = Sel.ShapeRange;
                // When shapes inside a group are selected, the child range holds the grouped items
                // themselves.
                if (Sel.HasChildShapeRange)
                    shpRange = Sel.ChildShapeRange;

                // Cleared only after the selection type is confirmed, so a non-shape selection
                // keeps the previous list; a shape selection with nothing usable leaves both lists
                // empty.
                _shapes.Clear();
                listBox1.Items.Clear();

                //遍历选中的形状状
                foreach (Shape shp in shpRange)
                    if (shp.Type == MsoShapeType.msoFreeform || shp.Type == MsoShapeType.msoLine || shp.Type == MsoShapeType.msoAutoShape)
                    {
                        _shapes.Add(shp);
                        listBox1.Items.Add(shp.Name);
                    }
                if (_shapes.Count == 0)
                    return false;

                //顶点数量初始化
                int nodesCount = _shapes[0].Nodes.Count;
                for (int i = 0; i < _shapes.Count; i++)
                {
                    int editedNodeCount = 0;
                    Shape shp = _shapes[i];

                    if (shp.Type == MsoShapeType.msoLine)
                    {
                        // A straight line has exactly one segment, so the minimum is 1 and no
                        // further shape needs checking.
                        nodesCount = 1;
                        break;
                    }
                    else
                        if (shp.Type == MsoShapeType.msoAutoShape)
                        {
                            //自选图形先插入再删除一个顶点，使其顶点可编辑
                            shp.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                            // This changes the autoshape on the slide itself, not just a copy.
                            shp.Nodes.Delete(2);
                        }
                    // Counts segments as the other walkers do. Example: nodes 1 (start), 2 (line
                    // end), 3–5 (curve controls and end): j = 1 counts the line; j = 2 sees a
                    // curve at node 3, jumps to 4, and counts it; the loop stops at j = 5, giving
                    // 2 segments.
                    for (int j = 1; j < shp.Nodes.Count; j++)
                    {
                        if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                        {
                            j = j + 2;
                        }
                        editedNodeCount++;
                    }
                    if (editedNodeCount < nodesCount)
                        nodesCount = editedNodeCount;
                }
                //添加顶点序号
                comboBoxNodes.Items.Clear();
                for (int i = 1; i <= nodesCount; i++)
                {
                    comboBoxNodes.Items.Add(i.ToString());
                }
                // Raises comboBoxNodes_SelectedIndexChanged, which sets _lineIndex to 1 and
                // previews if enabled.
                comboBoxNodes.SelectedIndex = 0;
                if (_shapes.Count != 0)
                    return true;
            }
            return false;
        }
        #endregion
        #region 确定、取消
        /// <summary>
        /// Applies the chosen options. Single mode quietly returns when no segment number can be
        /// read from the combo; the whole-curve option does nothing here, and the form stays open
        /// in every case.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int lineNo;
            AddType addtype = AddType.Count;
            double addValue = 0;
            if (rbSingle.Checked)
            {
                //得到所选段
                if (!int.TryParse(comboBoxNodes.SelectedItem?.ToString(), out lineNo))
                {
                    return;
                }
                //得到插值方法：数量，百分比
                if (rbCount.Checked)
                {
                    addValue = (double)updownNumber.Value;
                    addtype = AddType.Count;
                }
                else if (rbPercent.Checked)
                {
                    addValue = (double)updownPercent.Value;
                    addtype = AddType.Percent;
                }
                // _shapes itself is passed, so the removal of non-freeform entries inside the
                // method also changes the form's list.
                AddNodeBySingle(_shapes, lineNo, addtype, addValue);
            }
            else if (rbAll.Checked)
            {
                if (rbCount.Checked)
                {
                    addValue = (double)updownNumber.Value;
                    addtype = AddType.Count;
                }
                else if (rbPercent.Checked)
                {
                    addValue = (double)updownPercent.Value;
                    addtype = AddType.Percent;
                }
                AddNodeByAll(_shapes, addtype, addValue);
            }
            else if (rbFull.Checked)
            {

            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 单段添加
        /// <summary>
        /// Inserts nodes into segment targetEditedNodeIndex of each freeform, in place. The 1-based
        /// numbering matches the combo list built by GetSelectedShapes.
        /// </summary>
        void AddNodeBySingle(List<Shape> shapes, int targetEditedNodeIndex, AddType addtype, double addValue)
        {
            //有效顶点排序
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                if (shapes[i].Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoAutoShape)
                {
                    shapes[i].Nodes.Insert(1
                        , NetOffice.OfficeApi.Enums.MsoSegmentType.msoSegmentLine
                        , NetOffice.OfficeApi.Enums.MsoEditingType.msoEditingCorner, 0, 0);
                    shapes[i].Nodes.Delete(2);
                }
                if (shapes[i].Type != NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform)
                    shapes.RemoveAt(i);
            }

            if (shapes.Count == 0)
            {
                return;
            }
            //遍历用户选择的图形
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape shp = shapes[i];
                // Local slide taken from the shape's own parent; it hides the field of the same
                // name.
                Slide slide = shp.Parent as Slide;
                //遍历顶点
                int editedNodeIndex = 1;//当前被遍历到的编辑节点的序号
                //构建freeform
                float begin_x = 0, begin_y = 0;
                PpExtensions.PointF(shp.Nodes[1], ref begin_x, ref begin_y);
                FreeformBuilder freeBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, begin_x, begin_y);
                //插值方式已经确定，这里要做的是，获取该顶点所在的直线段的位置，根据方式插入值所以哪里的顶点，完成后操作下一个图形
                for (int j = 1; j < shp.Nodes.Count; j++)
                {
                    if (editedNodeIndex == targetEditedNodeIndex)
                    {
                        if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentLine)
                        {
                            float x1 = 0, y1 = 0, x4 = 0, y4 = 0;
                            PpSegmentLine.Points(shp, j, ref x1, ref y1, ref x4, ref y4);

                            switch (addtype)
                            {
                                // Splits the line into addValue + 1 equal steps. Example: (0,0) to
                                // (30,60) with addValue 2 gives count 3, a step of (10,20) and new
                                // nodes at (10,20) and (20,40).
                                case AddType.Count:
                                    //取数：要插的（添加的）点数
                                    int count = (int)addValue + 1;
                                    //宽度：每一段的长度
                                    float width = (x4 - x1) / count;
                                    float high = (y4 - y1) / count;
                                    for (int r = 1; r <= addValue; r++)
                                    {
                                        //插入
                                        //取x,y坐标，通过坐标求解百分比
                                        float newNode_x = x1 + width * r;
                                        float newNode_y = y1 + high * r;
                                        // Nodes.Insert places the new node after node j; j++ makes
                                        // the next insertion follow it, so the nodes stay in order
                                        // from start to end.
                                        shp.Nodes.Insert(j, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, newNode_x, newNode_y);
                                        j++;
                                    }
                                    break;
                                case AddType.Percent:
                                    // addValue is a fraction of the segment, so 0.5 inserts the
                                    // midpoint.
                                    float newNodeByPercentage_x = x1 + (x4 - x1) * (float)addValue;
                                    float newNodeByPercentage_y = y1 + (y4 - y1) * (float)addValue;
                                    shp.Nodes.Insert(j, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, newNodeByPercentage_x, newNodeByPercentage_y);
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            float x1 = 0, y1 = 0, x2_c1 = 0, y2_c1 = 0, x3_c2 = 0, y3_c2 = 0, x4 = 0, y4 = 0;
                            PpBezierCurve.Points(shp, j, ref x1, ref y1, ref x2_c1, ref y2_c1, ref x3_c2, ref y3_c2, ref x4, ref y4);
                            switch (addtype)
                            {
                                // Splits the curve into count pieces of equal arc length. Each
                                // split uses the ratio of one piece to the length not yet split.
                                // Example: a length of 90 with addValue 2 gives pieces of 30 and
                                // ratios 30/90 = 1/3, then 30/60 = 1/2.
                                case AddType.Count:
                                    int count = (int)addValue + 1;
                                    //求曲线长度
                                    YHLine line = new BezierCurve(x1, y1, x2_c1, y2_c1, x3_c2, y3_c2, x4, y4);
                                    //计算每一段的弦长
                                    double everityLength = line.Length / count;
                                    //参数：下一段分割后，弦长占所在曲线段总长度的百分比
                                    //插入：本次插入的位置,插入后，原来的设置段被分成两分，在两新的段中计算参数并插入
                                    double current_L = 0;

                                    //从头开始一点一点的插入
                                    for (int r = 1; r <= addValue; r++)
                                    {
                                        //用于计算比例的长度,这样就可以从原设置段的首顶点，按等长比例插入节点
                                        //高度；比例
                                        double calPercent = everityLength / (line.Length - current_L);
                                        //插入
                                        ShapeMethod.ShapeInsertPoint(shp, j, (float)calPercent);
                                        //插入后，计算下一次插入点的比例时 ，要用到插入点，这样u可以决定下次插入点的位置，j+1次对应的是插入点左半部分的最后顶点
                                        j += 3;
                                        //插入后，目前所插入的段在目前设置段的插入总长
                                        current_L += everityLength;
                                    }
                                    break;
                                case AddType.Percent:
                                    ShapeMethod.ShapeInsertPoint(shp, j, (float)addValue);
                                    break;
                            }
                        }
                        // Only the target segment of each shape changes; the walk ends here and
                        // moves to the next shape.
                        break;
                    }
                    else
                    {
                        // Skips the two control nodes of a curve so editedNodeIndex counts
                        // segments, not nodes.
                        if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                        {
                            j += 2;
                        }
                        editedNodeIndex++;
                    }
                }
            }
        }
        #endregion
        #region 所有段添加顶点
        //在shp的每一段中，插入addvalue个顶点
        void AddNodeByAll(List<Shape> shapes, AddType addtype, double addValue)
        {
            #region 第三部分，对每一个shp设置遍历，
            // Same filtering as AddNodeBySingle: autoshapes are made editable first, and only
            // freeforms remain in the list.
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                if (shapes[i].Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoAutoShape)
                {
                    shapes[i].Nodes.Insert(1
                        , NetOffice.OfficeApi.Enums.MsoSegmentType.msoSegmentLine
                        , NetOffice.OfficeApi.Enums.MsoEditingType.msoEditingCorner, 0, 0);
                    shapes[i].Nodes.Delete(2);
                }
                if (shapes[i].Type != NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform)
                    shapes.RemoveAt(i);
            }

            //有效图形形状，没有引用形状时，直接返回
            if (shapes.Count == 0)
            {
                return;
            }
            //用全部的图形去引用形状
            List<Shape> freeformShapes = new List<Shape>();
            //遍历用户选择的形状，依次转换为几何形状
            for (int i = 0; i < shapes.Count; i++)
            {
                //对原始形状属性操作
                Shape shp = shapes[i];
                Slide slide = app.ActiveWindow.View.Slide as Slide;
                float begin_x = 0, begin_y = 0, end_x = 0, end_y = 0;
                PpExtensions.PointF(shp.Nodes[1], ref begin_x, ref begin_y);
                // The last node's coordinates are kept so the converted shape's end point can be
                // set back to them after conversion.
                PpExtensions.PointF(shp.Nodes[shp.Nodes.Count], ref end_x, ref end_y);
                // Starts at the source's first node. Each segment then appends its inserted nodes
                // followed by its own end point, so the outline is traced again with the extra
                // vertices.
                FreeformBuilder freeBuilder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, begin_x, begin_y);

                //遍历顶点，将原始形状的顶点按位置及插值安排到新的1freeformBuilder 1中
                for (int j = 1; j <= shp.Nodes.Count - 1; j++)
                {
                    //直线
                    if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentLine)
                    {
                        float x1 = 0, y1 = 0, x4 = 0, y4 = 0;
                        PpSegmentLine.Points(shp, j, ref x1, ref y1, ref x4, ref y4);
                        //插值的方式决定插值点个数和位置
                        switch (addtype)
                        {
                            //                                    8（增加数量）-----固定插入的个数
                            case AddType.Count:

                                int count = (int)addValue + 1;
                                float width = (x4 - x1) / count;
                                float high = (y4 - y1) / count;
                                // Same even line split as in AddNodeBySingle, appended to the
                                // builder instead of inserted into the source.
                                for (int r = 1; r <= addValue; r++)
                                {
                                    float newNode_x = x1 + width * r;
                                    float newNode_y = y1 + high * r;
                                    freeBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, newNode_x, newNode_y);
                                }
                                break;
                            case AddType.Percent://                                    0.5（占）---------插入点坐标是位于顶点的百分比，如果插入0，插入点在起始顶点上（忽略操作），如果插入1，插入点位于终点上。
                                float newNodeByPercentage_x = x1 + (x4 - x1) * (float)addValue;
                                float newNodeByPercentage_y = y1 + (y4 - y1) * (float)addValue;
                                freeBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, newNodeByPercentage_x, newNodeByPercentage_y);
                                break;
                            default:
                                break;
                        }
                        //添加本段的终点x4,y4
                        freeBuilder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, x4, y4);
                    }
                    //曲线
                    else
                    {
                        float x1 = 0, y1 = 0, x2_c1 = 0, y2_c1 = 0, x3_c2 = 0, y3_c2 = 0, x4 = 0, y4 = 0;
                        PpBezierCurve.Points(shp, j, ref x1, ref y1, ref x2_c1, ref y2_c1, ref x3_c2, ref y3_c2, ref x4, ref y4);
                        //插值方式：插入数量
                        if (addtype == AddType.Count)
                        {
                            //总长度
                            int count = (int)addValue + 1;
                            //求曲线总长
                            YHLine line = new BezierCurve(x1, y1, x2_c1, y2_c1, x3_c2, y3_c2, x4, y4);
                            double totalLength = line.Length;
                            //每小段长度,将区间[0,1]进行n等份，n为要插入顶点的数量
                            //           总长度(包括顶点)÷(n+1)
                            double everityLength = totalLength / (count);
                            //增加第一部分--起始点
                            double currentLength = 0;
                            //第二部分--新增加的节点
                            for (int r = 1; r <= count; r++)
                            {
                                currentLength = everityLength * (r - 1);
                                double calpercent = 0;
                                if (r != count)
                                    calpercent = everityLength / (totalLength - currentLength);
                                else
                                    calpercent = 1;
                                // BezierInsertPoint returns ten values: the left half's two
                                // controls, the split point, then the right half's two controls;
                                // the right half ends at x4, y4.
                                float[] bezierPoints = new float[] { x1, y1, x2_c1, y2_c1, x3_c2, y3_c2, x4, y4 };
                                float[] insertPoints = new float[10];
                                Bezier.BezierInsertPoint(bezierPoints, (float)calpercent, out insertPoints);
                                float x1_c1 = insertPoints[0];
                                float y1_c1 = insertPoints[1];
                                float x2_c2 = insertPoints[2];
                                float y2_c2 = insertPoints[3];
                                float x3 = insertPoints[4];
                                float y3 = insertPoints[5];
                                float x3_c1 = insertPoints[6];
                                float y3_c1 = insertPoints[7];
                                float x4_c2 = insertPoints[8];
                                float y4_c2 = insertPoints[9];

                                freeBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x1_c1, y1_c1, x2_c2, y2_c2, x3, y3);
                                // The right half becomes the curve still to split; its end (x4,
                                // y4) is unchanged, and currentLength tracks how much has already
                                // been cut off.
                                x1 = x3;
                                y1 = y3;
                                x2_c1 = x3_c1;
                                y2_c1 = y3_c1;
                                x3_c2 = x4_c2;
                                y3_c2 = y4_c2;
                            }
                        }
                        else // 插值方式：插入百分比                        
                        {
                            // Percent mode splits the curve once at addValue and emits both
                            // halves, so every curve segment gains exactly one vertex.
                            float[] bezierPoints = new float[] { x1, y1, x2_c1, y2_c1, x3_c2, y3_c2, x4, y4 };
                            float[] insertPoints = new float[10];
                            Bezier.BezierInsertPoint(bezierPoints, (float)addValue, out insertPoints);
                            float x1_c1 = insertPoints[0];
                            float y1_c1 = insertPoints[1];
                            float x2_c2 = insertPoints[2];
                            float y2_c2 = insertPoints[3];
                            float x3 = insertPoints[4];
                            float y3 = insertPoints[5];
                            float x3_c1 = insertPoints[6];
                            float y3_c1 = insertPoints[7];
                            float x4_c2 = insertPoints[8];
                            float y4_c2 = insertPoints[9];

                            freeBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x1_c1, y1_c1, x2_c2, y2_c2, x3, y3);
                            freeBuilder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, x3_c1, y3_c1, x4_c2, y4_c2, x4, y4);
                        }
                        // Skips the source curve's two control nodes; its end node starts the next
                        // segment.
                        j += 2;
                    }
                }
                Shape newShp = freeBuilder.ConvertToShape();
                // The last node is moved back onto the recorded end point of the source.
                newShp.Nodes.SetPosition(newShp.Nodes.Count, end_x, end_y);
                freeformShapes.Add(newShp);
            }
            // Nothing stays selected while shapes are reordered and deleted; the new shapes are
            // selected at the end.
            app.ActiveWindow.Selection.Unselect();
            //遍历新生成的形状，对应于源图形序号
            for (int j = freeformShapes.Count - 1; j >= 0; j--)
            {
                //新形状的层次高于源图形时，逐级下移
                while (freeformShapes[j].ZOrderPosition > shapes[j].ZOrderPosition)
                {
                    freeformShapes[j].ZOrder(MsoZOrderCmd.msoSendBackward);
                }
                // The bounding box is aligned with the source, since the rebuilt outline may not
                // land at the same offset.
                freeformShapes[j].Left = shapes[j].Left;
                freeformShapes[j].Top = shapes[j].Top;
                //剪切图形为了复制格式
                shapes[j].PickUp();

                // Apply pastes the formatting that PickUp copied from the source.
                freeformShapes[j].Apply();
                //名称在应用格式之后再设置，否则名称和剪切的图形的格式一起被应用
                freeformShapes[j].Name = shapes[j].Name;
                // Animation is copied only when Judge reports that the source has effects.
                if (Judge.IsShpHasEff(shapes[j]))
                {
                    shapes[j].PickupAnimation();
                    freeformShapes[j].ApplyAnimation();
                }
                // Deleting the source last keeps its properties readable for all the steps above.
                shapes[j].Delete();
            }
            PpExtensions.Select2(freeformShapes, MsoTriState.msoTrue);
            // Refreshes _shapes, the list box and the segment combo so they describe the new
            // shapes, since the old ones were deleted.
            GetSelectedShapes(app.ActiveWindow.Selection);
            #endregion
        }
        #endregion

        /// <summary>
        /// Puts a small numbered circle on the start node of every segment of each shape, using the
        /// same segment numbering as the combo. Its local 12 pt diameter hides the 16 pt field. The
        /// marks go into the shared _nodeMarks and are not removed when the form closes.
        /// </summary>
        private void btnMark_Click(object sender, EventArgs e)
        {
            float markDiameter = 12f;
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            for (int i = 0; i < _shapes.Count; i++)
            {
                Shape shp = _shapes[i];
                //遍历顶点
                int nodeIndex = 0;
                for (int j = 1; j < shp.Nodes.Count; j++)
                {
                    nodeIndex++;
                    //打标记，注意中间位置,获取当前顶点坐标
                    float nodeX = 0, nodeY = 0;
                    PpExtensions.PointF(shp.Nodes[j], ref nodeX, ref nodeY);
                    // Offset by half the diameter so the circle is centred on the node.
                    Shape mark = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, nodeX - markDiameter / 2, nodeY - markDiameter / 2, markDiameter, markDiameter);
                    mark.TextFrame2.MarginBottom = 0;
                    mark.TextFrame2.MarginLeft = 0;
                    mark.TextFrame2.MarginRight = 0;
                    mark.TextFrame2.MarginTop = 0;
                    mark.TextFrame2.TextRange.Text = nodeIndex.ToString();
                    // White label text on the default fill, in 7 pt so two digits fit inside the
                    // circle.
                    mark.TextFrame2.TextRange.Font.Fill.ForeColor.RGB = MyConvert.GetRGB(255, 255, 255);
                    mark.TextFrame2.TextRange.Font.Size = 7;
                    mark.Line.Weight = 0.1f;
                    _nodeMarks.Add(mark);

                    // Curve control nodes are skipped so only segment start points get a mark.
                    if (shp.Nodes[j + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                    {
                        j += 2;
                    }
                }
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Deletes every vertex mark from the slide, newest first.
            for (int i = _nodeMarks.Count - 1; i >= 0; i--)
            {
                // A mark already deleted on the slide is skipped.
                try
                {
                    _nodeMarks[i].Delete();
                }
                catch (System.Runtime.InteropServices.COMException) { }
            }
            // The list is emptied even for marks whose deletion failed, so the shared cache holds
            // no stale references.
            _nodeMarks.Clear();
        }

        /// <summary>
        /// 添加范围
        /// </summary>
        private enum AddRange
        {
            Single = 0,
            All = 1,
            Full = 2,
        }
        /// <summary>
        /// 添加类型
        /// </summary>
        private enum AddType
        {
            Count = 0,
            Percent = 1,
        }
    }
}

/*
 * Lets the user skew the outline nodes of selected PowerPoint AutoShapes and freeforms. One side
 * (left, right, top or bottom) stays fixed, and each node shifts in proportion to its distance
 * from that side. SelectionChange hides the selected shapes, works on duplicates, and flattens all
 * their node positions into selectedPoints. Preview computes skewed positions from those stored
 * points rather than from the already-skewed copies, so repeated changes of direction or value
 * don't accumulate. Apply makes the skewed copies the new originals so skews can be chained; OK
 * keeps the copies and saves the settings, and any other close deletes the copies and restores the
 * originals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using WelteRo;

namespace MiriRen.UI
{
    public partial class FrmNodeSkewing : Form
    {
        /// <summary>
        /// Application whose active window supplies the selection and the slide; also reactivated
        /// when the dialog closes.
        /// </summary>
        NetOffice.PowerPointApi.Application app = null;

        /// <summary>
        /// Setting this also re-reads the active selection, which shows the previously held shapes
        /// again and builds fresh duplicates; btnApply_Click relies on that side effect.
        /// </summary>
        List<Shape> OriginalSelectedShapes
        {
            get
            {
                return originalSelectedShapes;
            }
            set
            {
                originalSelectedShapes = value;
                SelectionChange(app.ActiveWindow.Selection);
            }
        }
           /// <summary>
           /// Shapes hidden while editing; shown again on cancel, and before previews are rebuilt
           /// from a new selection.
           /// </summary>
           List<Shape> originalSelectedShapes = new List<Shape>();
        /// <summary>
        /// Duplicates of originalSelectedShapes in the same order; Preview reshapes these, and they
        /// stay on the slide after OK.
        /// </summary>
        List<Shape> previewShapes = new List<Shape>();

        /// <summary>
        /// Node positions of every preview shape, flattened shape by shape and node by node;
        /// Preview walks previewShapes in this same order, so the two must stay in step.
        /// </summary>
        List<PointF> selectedPoints = new List<PointF>();
        /// <summary>
        /// Skewed counterpart of selectedPoints, index for index.
        /// </summary>
        List<PointF> previewPoints=new List<PointF>();

        /// <summary>
        /// Union of the preview shapes' bounding boxes at selection time. Its width and height are
        /// the divisors in Preview, so a node on the box edge opposite the fixed side moves by the
        /// full skew value.
        /// </summary>
        float left = 0;
        float top = 0;
        float right = 0;
        float bottom = 0;

        /// <summary>
        /// Only btnOK_Click sets this; Apply leaves it false.
        /// </summary>
        bool execute = false; // 确认修改，而不是取消修改

        /// <summary>
        /// 1 = left, 2 = right, 3 = top, 4 = bottom fixed; the same codes are stored in settings.
        /// </summary>
        int nodeSkewingDirection = 0;
        double nodeSkewingValue = 0;

        public FrmNodeSkewing(NetOffice.PowerPointApi.Application app)
        {
            InitializeComponent();

            this.app = app;

            // Runs before any selection is read, so the ValueChanged event it raises reaches
            // Preview with no points and returns at once.
            ReadParameters();

            // Reading the active window can fail; the error is ignored, the lists stay empty, and
            // Preview does nothing until a later selection.
            try
            {
                SelectionChange(app.ActiveWindow.Selection);
            }
            catch (Exception) { }
        }

        void ReadParameters()
        {
            // A stored value outside 1 to 4 checks no button, so the designer default (bottom)
            // stays checked while nodeSkewingDirection keeps the stored value; Preview then leaves
            // every point unmoved until a radio button is clicked.
            nodeSkewingDirection = Core.CustomSettings.Default.NodeSkewingDirection;
            switch (nodeSkewingDirection)
            { 
                case 1:
                    rbLeft.Checked = true;
                    break;
                case 2:
                    rbRight.Checked = true;
                    break;
                case 3:
                    rbTop.Checked = true;
                    break;
                case 4:
                    rbBottom.Checked = true;
                    break;
            }
            // NumericUpDown throws if the stored value lies outside its -1000 to 1000 range.
            numNodeSkewingValue.Value = Core.CustomSettings.Default.NodeSkewingValue;
            nodeSkewingValue = (double)numNodeSkewingValue.Value;

            rbLeft.Select();
        }

        void SaveParameters()
        {
            // Any state other than left, right or top is stored as bottom (4).
            if (rbLeft.Checked) nodeSkewingDirection = 1;
            else if (rbRight.Checked) nodeSkewingDirection = 2;
            else if (rbTop.Checked) nodeSkewingDirection = 3;
            else nodeSkewingDirection = 4;
            Core.CustomSettings.Default.NodeSkewingDirection = nodeSkewingDirection;
            Core.CustomSettings.Default.NodeSkewingValue = numNodeSkewingValue.Value;
            Core.CustomSettings.Default.Save();
        }

        void SelectionChange(Selection Sel)
        {
            // Only the first selected shape's type is checked; shapes of other types are filtered
            // out below. Any other selection leaves the current originals and previews untouched.
            if (Sel.Type == NetOffice.PowerPointApi.Enums.PpSelectionType.ppSelectionShapes
                && (Sel.ShapeRange[1].Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoAutoShape
                || Sel.ShapeRange[1].Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform))
            {
                // Before taking a new selection, the shapes from the previous one are shown again
                // and its previews removed, so no hidden shape is left behind.
                if (originalSelectedShapes.Count > 0)
                {
                    originalSelectedShapes.ForEach(s => s.Visible = NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
                }
                if (previewShapes.Count > 0)
                {
                    previewShapes.Delete();
                }

                originalSelectedShapes = Sel.ShapeRange.ToList();
                originalSelectedShapes 
                    = originalSelectedShapes.Where(s=>s.Type==NetOffice.OfficeApi.Enums.MsoShapeType.msoAutoShape ||
                        s.Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoFreeform).ToList();

                // Each copy is moved back onto its source, so the previews overlay the hidden
                // originals exactly.
                previewShapes = originalSelectedShapes.Select(s =>
                {
                    Shape p = s.Duplicate()[1];
                    p.Left = s.Left;
                    p.Top = s.Top;
                    if (p.Type == NetOffice.OfficeApi.Enums.MsoShapeType.msoAutoShape)
                    {
                        // Insert adds a node after node 1 and Delete removes that same node 2, so
                        // the AutoShape copy ends with the node list it started with.
                        p.Nodes.Insert(1, NetOffice.OfficeApi.Enums.MsoSegmentType.msoSegmentLine, NetOffice.OfficeApi.Enums.MsoEditingType.msoEditingCorner, 0, 0);
                        p.Nodes.Delete(2);
                    }
                    return p;
                }).ToList();

                selectedPoints.Clear();
                // Points are read from the copies, so their indices match the nodes Preview will
                // write.
                previewShapes.ForEach(s =>
                {
                    s.Nodes.ToList().ForEach(n => selectedPoints.Add(n.PointF()));
                });
                previewPoints.Clear();

                // Bounds come from shape Left/Top/Width/Height, not from node coordinates.
                left = previewShapes.Select(s => s.Left).Min();
                top = previewShapes.Select(s => s.Top).Min();
                right = previewShapes.Select(s => s.Left + s.Width).Max();
                bottom = previewShapes.Select(s => s.Top + s.Height).Max();

                originalSelectedShapes.UnVisible();
            }
        }

        private void FrmNodeSkewing_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel path: previews removed, originals shown and reselected. After OK the previews
            // are selected instead, and the originals are not touched.
            if (execute == false)
            {
                if (previewShapes.Count > 0)
                {
                    previewShapes.Delete();
                }

                originalSelectedShapes.ForEach(s => s.Visible = NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
                originalSelectedShapes.Select2(NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
            }
            else
            {
                previewShapes.Select2(NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
            }

            if (app != null)
            {
                app.Activate();
            }
        }

        /// <summary>
        /// Recomputes every skewed point from selectedPoints and writes the results to the preview
        /// shapes. Example, left fixed: left 100 and right 300 give width 200; with value 100, a
        /// node at X 200, Y 50 gets q = 100 * 100 / 200 = 50 and moves to Y 100. A node at X 300
        /// moves the full 100, and a node at X 100 stays put. Top or bottom works the same on Y and
        /// shifts X. Because the distance is absolute, a positive value always shifts down or
        /// right, whichever side is fixed.
        /// </summary>
        void Preview()
        {
            try
            {
                if (selectedPoints.Count == 0) return;
                if (cbPreview.Checked == false) return;

                // The dialog is disabled while shapes are rewritten; the finally block re-enables
                // it even after an error.
                Enabled = false;

                float p = 0;
                float height = bottom - top;
                float width = right - left;
                switch (nodeSkewingDirection)
                {
                    case 1:
                        p = left;
                        break;
                    case 2:
                        p = right;
                        break;
                    case 3:
                        p = top;
                        break;
                    case 4:
                        p = bottom;
                        break;
                }

                previewPoints.Clear();
                for (int i = 0; i < selectedPoints.Count; i++)
                {
                    PointF pp = selectedPoints[i];
                    // Nodes within 0.001 of the fixed line are copied unchanged.
                    if ((nodeSkewingDirection == 1 || nodeSkewingDirection == 2) && Math.Abs(pp.X - p) > 0.001)
                    {
                        var q = Math.Abs(pp.X - p) * nodeSkewingValue / width;
                        previewPoints.Add(new PointF(pp.X, pp.Y + (float)q));
                    }
                    else if ((nodeSkewingDirection == 3 || nodeSkewingDirection == 4) && Math.Abs(pp.Y - p) > 0.001)
                    {
                        var q = Math.Abs(pp.Y - p) * nodeSkewingValue / height;
                        previewPoints.Add(new PointF(pp.X + (float)q, pp.Y));
                    }
                    else
                    {
                        previewPoints.Add(new PointF(pp.X, pp.Y));
                    }
                }

                Slide slide = app.ActiveWindow.View.Slide as Slide;

                int currentPointIndex = 0;

                for(int s=0;s<previewShapes.Count;s++)
                {
                    // Shapes of up to 100 nodes are edited in place node by node; larger ones are
                    // rebuilt from their whole node list.
                    if (previewShapes[s].Nodes.Count <= 100)
                    {
                        Shape previewShape = previewShapes[s];
                        {
                            for (int i = 1; i <= previewShape.Nodes.Count; i++)
                            {
                                int index = currentPointIndex;
                                previewShape.Nodes.SetPosition2(i, previewPoints[index].X, previewPoints[index].Y);
                                currentPointIndex++;
                            }
                        }
                    }
                    else
                    {
                        // The large shape is shown, its node list is overwritten with this shape's
                        // slice of previewPoints, and SetShapeNodePosition returns the shape that
                        // replaces this entry.
                        previewShapes[s].Visible = NetOffice.OfficeApi.Enums.MsoTriState.msoTrue;
                        int firstPointIndex = currentPointIndex;
                        currentPointIndex+= previewShapes[s].Nodes.Count;
                        var shapeNodes = previewShapes[s].GetShapeNodes();
                        for (int index = 0; index < shapeNodes.Count; index++)
                        {
                            shapeNodes[index].X = previewPoints[firstPointIndex + index].X;
                            shapeNodes[index].Y = previewPoints[firstPointIndex + index].Y;
                        }
                        var rebuiltShape = previewShapes[s].SetShapeNodePosition(shapeNodes,slide);

                        // Moves node 1 by 0.01 and straight back, so its final coordinates are the
                        // ones just read.
                        float xx=0, yy=0;
                        rebuiltShape.Nodes[1].PointF(ref xx, ref yy);
                        rebuiltShape.Nodes.SetPosition(1, xx + 0.01f, yy);
                        rebuiltShape.Nodes.SetPosition(1, xx, yy);

                        int fixIndex = 0;
                        // Finds this shape's first original node nearest the fixed edge. The rebuilt
                        // shape is then moved so that node lies where the skew puts it, keeping the
                        // fixed side in place.
                        List<PointF> shapePoints = selectedPoints.GetRange(firstPointIndex, shapeNodes.Count);
                        if (nodeSkewingDirection == 1)
                        {
                            var minLeft = shapePoints.Select(pp=>pp.X).Min();
                            for (int i = 0; i < shapePoints.Count; i++)
                            {
                                if (shapePoints[i].X <= minLeft)
                                {
                                    fixIndex = i;
                                    break;
                                }
                            }
                        }
                        else if (nodeSkewingDirection == 2)
                        {
                            var maxRight = shapePoints.Select(pp => pp.X).Max();
                            for (int i = 0; i < shapePoints.Count; i++)
                            {
                                if (shapePoints[i].X >= maxRight)
                                {
                                    fixIndex = i;
                                    break;
                                }
                            }
                        }
                        else if (nodeSkewingDirection == 3)
                        {
                            var minTop = shapePoints.Select(pp => pp.Y).Min();
                            for (int i = 0; i < shapePoints.Count; i++)
                            {
                                if (shapePoints[i].Y <= minTop)
                                {
                                    fixIndex = i;
                                    break;
                                }
                            }
                        }
                        else if (nodeSkewingDirection == 4)
                        {
                            var maxBottom = shapePoints.Select(pp => pp.Y).Max();
                            for (int i = 0; i < shapePoints.Count; i++)
                            {
                                if (shapePoints[i].Y >= maxBottom)
                                {
                                    fixIndex = i;
                                    break;
                                }
                            }
                        }
                        // Shifts the rebuilt shape by the gap between where that node landed and
                        // its skewed target; for example, a node at X 105 with target X 100 gives
                        // Left -= 5.
                        float xx1 = 0, yy1 = 0;
                        rebuiltShape.Nodes[fixIndex + 1].PointF(ref xx1, ref yy1);
                        rebuiltShape.Left -= (xx1 - previewPoints[firstPointIndex + fixIndex].X);
                        rebuiltShape.Top -= (yy1 - previewPoints[firstPointIndex + fixIndex].Y);

                        // Later passes must edit the rebuilt shape, not the one it replaced.
                        previewShapes[s] = rebuiltShape;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged only; shapes already rewritten in this pass keep their new
                // positions.
                Logger.Instance.Error(e.Message + Environment.NewLine + e.StackTrace);
            }
            finally
            {
                Activate();
                Enabled = true;
            }
        }

        /// <summary>
        /// Commits the current preview as a new starting point. The previews are selected and the
        /// list is emptied, so SelectionChange won't delete them; the assignment then makes them
        /// the originals and duplicates them as new previews. Preview is not rerun, so the new
        /// copies start unskewed.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (originalSelectedShapes.Count > 0 && previewShapes.Count > 0)
            {
                previewShapes.Select2(NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
                var temp = previewShapes.ToList();
                previewShapes.Clear();
                OriginalSelectedShapes = temp;
            }
        }

        /// <summary>
        /// The close is marked as confirmed before Close, so FormClosed keeps the previews.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            execute = true;
            SaveParameters();
            Close();
        }

        /// <summary>
        /// Radio buttons share this handler; it uses the same 1 to 4 mapping as SaveParameters,
        /// then redoes the preview.
        /// </summary>
        private void rb_Click(object sender, EventArgs e)
        {
            if (rbLeft.Checked) nodeSkewingDirection = 1;
            else if (rbRight.Checked) nodeSkewingDirection = 2;
            else if (rbTop.Checked) nodeSkewingDirection = 3;
            else nodeSkewingDirection = 4;
            Preview();
        }

        private void numNodeSkewingValue_ValueChanged(object sender, EventArgs e)
        {
            nodeSkewingValue = (double)numNodeSkewingValue.Value;
            Preview();
        }

        /// <summary>
        /// Originals are shown and selected first, so the SelectionChange that follows rebuilds
        /// previews from them; unchecking removes the previews and leaves the originals visible.
        /// </summary>
        private void cbPreview_Click(object sender, EventArgs e)
        {
            originalSelectedShapes.Visible();
            originalSelectedShapes.Select2(NetOffice.OfficeApi.Enums.MsoTriState.msoTrue);
            if (cbPreview.Checked == true)
            {
                SelectionChange(app.ActiveWindow.Selection);
                Preview();
            }
            else
            {
                previewShapes.Delete();
            }
        }
    }
}

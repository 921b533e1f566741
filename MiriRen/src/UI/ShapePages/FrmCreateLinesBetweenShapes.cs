/*
 * A dialog that draws vertical line segments between pairs of points where vertical probes cross
 * the selected PowerPoint shapes. btnCreate_Click turns selected lines and freeforms into straight
 * segments and cubic Bezier curves (using GetLines for freeforms) and splits the selection's
 * horizontal span into numCount columns. For each column centre, CaculateCrossPoints finds the
 * crossings, which are sorted by Y and joined two by two. Double-clicking the form draws two
 * sample curves to test with. Closing the form reactivates the PowerPoint application passed to
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetOffice.PowerPointApi;

using MiriRen._03MyClass;
using WelteRo;
using MiriRen.Models;


using Convert = System.Convert;

using PowerShape = NetOffice.PowerPointApi.Shape;
using NetOffice.OfficeApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;

namespace MiriRen.UI.ShapePages
{
    public partial class FrmCreateLinesBetweenShapes : Form
    {
        public FrmCreateLinesBetweenShapes(NetOffice.PowerPointApi.Application application)
        {
            InitializeComponent();
            app = application;
        }

        /// <summary>
        /// Set once by the constructor and used by every handler; only FormClosing checks it for
        /// null.
        /// </summary>
        private NetOffice.PowerPointApi.Application app = null;

        private void FrmCreateLinesBetweenShapes_Load(object sender, EventArgs e)
        {

        }


        private void FrmCreateLinesBetweenShapes_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (app != null) app.Activate();

        }

        private void FrmCreateLinesBetweenShapes_DoubleClick(object sender, EventArgs e)
        {
            AddSampleCurves();
        }

        /// <summary>
        /// Draws two mirrored freeforms from (200,200) to (500,200), each with two curve segments,
        /// shifts the second down 10 points and selects both, giving ready input for
        /// btnCreate_Click.
        /// </summary>
        private void AddSampleCurves()
        {
            NetOffice.PowerPointApi.Slide slide = app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;
            // Shapes is 1-based, and deleting shifts later indexes down, so walking backwards
            // avoids skipping a shape.
            for (int i = slide.Shapes.Count; i > 0; i--)
            {
                if (slide.Shapes[i].Type == MsoShapeType.msoPlaceholder)
                {
                    slide.Shapes[i].Delete();
                }
            }
            FreeformBuilder bld = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, 200, 200);
            bld.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 250, 150, 300, 150, 350, 200);
            bld.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 400, 250, 450, 250, 500, 200);
            PowerShape line = bld.ConvertToShape();
            FreeformBuilder bld1 = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, 200, 200);
            bld1.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 250, 250, 300, 250, 350, 200);
            bld1.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, 400, 150, 450, 150, 500, 200);
            PowerShape line1 = bld1.ConvertToShape();
            line1.Top += 10;
            line.Select();
            // Passing false adds line1 to the current selection instead of replacing it.
            line1.Select(false);
        }


        private void btnDir0_Click(object sender, EventArgs e)
        {
            numDir.Value = 0;
        }
        private void btnDir90_Click(object sender, EventArgs e)
        {
            numDir.Value = 90;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            NetOffice.PowerPointApi.Slide slide = app.ActiveWindow.View.Slide as NetOffice.PowerPointApi.Slide;
            Selection selection = app.ActiveWindow.Selection;
            List<PowerShape> shapes = new List<PowerShape>();
            List<YHLine> lines = new List<YHLine>();
            List<PowerShape> newLines = new List<PowerShape>();
            // For any other selection type, shapes stays empty, so lines is empty and the method
            // returns early.
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                shapes = selection.ShapeRange.ToList(1, 0);
            }
            for (int i = 0; i < shapes.Count; i++)
            {
                if (shapes[i].Type == MsoShapeType.msoLine)
                {

                    float[,] pts = shapes[i].GetMsoLinePoints();
                    // The first index picks the point (0 start, 1 end) and the second picks the
                    // coordinate (0 X, 1 Y).
                    lines.Add(new SegmentLine(pts[0, 0], pts[0, 1], pts[1, 0], pts[1, 1]));
                }
                else if (shapes[i].Type == MsoShapeType.msoAutoShape)
                {
                    // Inserts a node at index 1 and deletes node 2; the freeform check that
                    // follows is then made on the same shape.
                    shapes[i].Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                    shapes[i].Nodes.Delete(2);
                }
                if (shapes[i].Type == MsoShapeType.msoFreeform)
                {
                    lines.AddRange(GetLines(shapes[i]));
                }
            }
            if (lines.Count == 0) return;
            // The bounding box covers every selected shape, including shapes that contributed no
            // lines.
            float left = shapes.Min(s => s.Left);
            float right = shapes.Max(s => s.Left + s.Width);
            float top = shapes.Min(s => s.Top);
            float bottom = shapes.Max(s => s.Top + s.Height);
            float width = right - left;
            int count = (int)numCount.Value;
            // Example: left 200 and right 500 with count 30 give interval 10, so the column
            // centres run 205, 215, … 495. If count is 0, the loop never runs and nothing is
            // drawn.
            float interval = width / count;
            for (int i = 0; i < count; i++)
            {
                float l0 = left + interval * i;
                float l1 = l0 + interval;
                float cx = (l0 + l1) / 2;
                var ps = CaculateCrossPoints(lines, cx, top, bottom);
                // At least two crossings are needed to make one segment.
                if (ps.Count <= 1)
                {
                    continue;
                }
                ps = ps.OrderBy(p => p.Y).ToList();

                // With an odd count, the crossing with the largest Y is dropped so the points pair
                // up.
                if (ps.Count % 2 == 1)
                {
                    ps.RemoveAt(ps.Count - 1);
                }
                // Crossings are joined as pairs (0,1), (2,3) and so on. For example, hits at Y
                // 150, 170, 220 and 240 give segments 150–170 and 220–240.
                for (int j = 0; j < ps.Count; j += 2)
                {
                    NetOffice.PowerPointApi.Shape sline = slide.Shapes.AddLine(ps[j].X, ps[j].Y, ps[j + 1].X, ps[j + 1].Y);
                    newLines.Add(sline);
                }
            }
            if (newLines.Count > 0)
            {
                // The first Select replaces the selection, and the rest add to it, so all the new
                // lines end up selected.
                newLines[0].Select();
                for (int i = 1; i < newLines.Count; i++)
                {
                    newLines[i].Select(false);
                }
            }
        }
        /// <summary>
        /// 计算线穿过的点
        /// </summary>
        private List<PointF> CaculateCrossPoints(List<YHLine> lines, float cx, float top, float bottom)
        {
            List<PointF> ps = new List<PointF>();
            List<PointF> ps1 = new List<PointF>();
            // The probe reaches 10 points beyond the box so that crossings on its edges are found;
            // the filter on return trims the results back to top..bottom.
            SegmentLine probe = new SegmentLine(new PointF(cx, top - 10), new PointF(cx, bottom + 10));
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i] is SegmentLine)
                {
                    SegmentLine line0 = lines[i] as SegmentLine;
                    ps1 = YHMath.CalculateCrossPoint(probe, line0, false);
                }
                else if (lines[i] is BezierCurve)
                {
                    BezierCurve b = lines[i] as BezierCurve;
                    ps1 = YHMath.CalculateCrossPoint(probe, b);
                }
                if (ps1.Count > 0) ps.AddRange(ps1);
            }
            return ps.Where(p => p.Y >= top && p.Y <= bottom).ToList();
        }

        /// <summary>
        /// Returns one segment for a line shape, nothing for a shape that is not a freeform, and
        /// for a freeform its segments and cubic curves in node order.
        /// </summary>
        private List<YHLine> GetLines(PowerShape shape)
        {
            if (shape.Type == MsoShapeType.msoLine)
            {
                float[,] pts = shape.GetMsoLinePoints();
                return new List<YHLine>()
                        {
                            new SegmentLine()
                            {
                                StartPoint = new PointF(pts[0,0],pts[0,1]),
                                EndPoint = new PointF(pts[1,0],pts[1,1])
                            }
                        };
            }
            if (shape.Type == MsoShapeType.msoAutoShape)
            {
                shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                shape.Nodes.Delete(2);
            }
            if (shape.Type != MsoShapeType.msoFreeform)
                return new List<YHLine>();
            List<YHLine> lines = new List<YHLine>();
            // Nodes are 1-based, and node i+1's SegmentType describes the segment from node i. For
            // a curve, nodes i+1 and i+2 are control points and i+3 is the end point, so i += 2
            // plus the loop step makes i+3 the next start. Example: the seven-node sample curve
            // builds from nodes 1–4, then 4–7, then stops.
            for (int i = 1; i < shape.Nodes.Count; i++)
            {
                if (shape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentLine)
                {
                    PointF p0 = shape.Nodes[i].PointF();
                    PointF p1 = shape.Nodes[i + 1].PointF();
                    lines.Add(new SegmentLine(p0, p1));
                }
                else if (shape.Nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    PointF p0 = shape.Nodes[i].PointF();
                    PointF p1 = shape.Nodes[i + 1].PointF();
                    PointF p2 = shape.Nodes[i + 2].PointF();
                    PointF p3 = shape.Nodes[i + 3].PointF();
                    lines.Add(new BezierCurve(p0, p1, p2, p3));
                    i += 2;
                }
            }
            return lines;
        }
    }
}

/*
 * Shared helpers for the PowerPoint add-in: they get the running application, build file names,
 * collect shapes from slides and groups, copy formats between text boxes and slide backgrounds,
 * break an outline into separate lines, test points against an outline, remove orphaned animations
 * and put a file on the clipboard. The node-walking helpers read nodes in the same way. They start
 * at node 1, and a curve segment uses three nodes (two control points and the end), so the index
 * jumps two further. Format copying uses PickUp followed by Apply.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.BLL
{
    /// <summary>
    /// 插件各处共用的形状、幻灯片与动画方法
    /// </summary>
    public static class MyMethod
    {
        /// <summary>
        /// 当前的 PowerPoint 程序
        /// </summary>
        public static Application GetApp()
        {
            return Addin.app;
        }

        /// <summary>
        /// 当前时间的字符串，用作文件名，如 20160302-153045
        /// </summary>
        public static string GetDateTimeString()
        {
            return DateTime.Now.ToString("yyyyMMdd-HHmmss");
        }

        /// <summary>
        /// 1 至 count 的序号，按位数补零，按字符串排序即按序号排序，如 count 为 12 时为 01 ~ 12
        /// </summary>
        public static string[] GetOrderNum(int count)
        {
            // The number of digits in count sets the padding. For count 12 the width is 2, giving
            // "01" to "12". For count 0 the result is an empty array.
            int width = count.ToString().Length;
            string[] nums = new string[count];
            for (int i = 0; i < count; i++)
            {
                nums[i] = (i + 1).ToString().PadLeft(width, '0');
            }
            return nums;
        }

        #region 形状
        /// <summary>
        /// 线条的总长度
        /// </summary>
        public static double GetCurvelineLength(Shape shape)
        {
            return shape.Line.Length();
        }

        /// <summary>
        /// 组合内的所有形状（含子组合内的形状）
        /// </summary>
        public static List<Shape> GetGroupItems(Shape group)
        {
            List<Shape> items = new List<Shape>();
            Judge.AddSldShapesFromGroup(group, ref items);
            return items;
        }

        /// <summary>
        /// 幻灯片上的所有形状（含组合内的形状）
        /// </summary>
        public static List<Shape> GetSldShapes(Slide slide)
        {
            List<Shape> shapes = new List<Shape>();
            foreach (Shape shape in slide.Shapes)
            {
                shapes.Add(shape);
                // A group is kept in the list as well, and is then passed on so its items can be
                // added after it.
                if (shape.Type == MsoShapeType.msoGroup)
                {
                    Judge.AddSldShapesFromGroup(shape, ref shapes);
                }
            }
            return shapes;
        }

        /// <summary>
        /// 使目标文本框的位置、格式与文字和源文本框相同
        /// </summary>
        /// <param name="source">源文本框</param>
        /// <param name="target">目标文本框（或占位符）</param>
        public static void EnSameTextBoxFormat(Shape source, Shape target)
        {
            target.Left = source.Left;
            target.Top = source.Top;
            target.Width = source.Width;
            target.Height = source.Height;
            // Size and position are set before PickUp/Apply. Text, font name and font size are
            // then copied explicitly after the formatting has been applied.
            source.PickUp();
            target.Apply();
            TextRange sourceText = source.TextFrame.TextRange;
            TextRange targetText = target.TextFrame.TextRange;
            targetText.Text = sourceText.Text;
            targetText.Font.Name = sourceText.Font.Name;
            targetText.Font.Size = sourceText.Font.Size;
        }

        /// <summary>
        /// 把形状的线条按节点打断为一段一段的线条，每段为一条直线段或一段曲线，格式与原形状相同、无填充
        /// </summary>
        /// <param name="slide">新线条所在的幻灯片</param>
        /// <param name="shape">要打断的形状</param>
        /// <returns>打断得到的线条</returns>
        public static List<Shape> GetLinesFromShapeline(Slide slide, Shape shape)
        {
            List<Shape> lines = new List<Shape>();
            if (shape.Type == MsoShapeType.msoLine)
            {
                // Duplicate returns a range whose first item is the copy. The copy is moved back
                // onto the original's position.
                lines.Add(shape.Duplicate()[1]);
                lines[0].Left = shape.Left;
                lines[0].Top = shape.Top;
                return lines;
            }
            if (shape.Type == MsoShapeType.msoGroup)
            {
                foreach (Shape item in shape.GroupItems)
                {
                    // Groups are broken up recursively, so lines from nested groups are returned
                    // too.
                    lines.AddRange(GetLinesFromShapeline(slide, item));
                }
                return lines;
            }
            // Other shape types, such as pictures, give an empty list.
            if (shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape)
            {
                return lines;
            }
            ShapeNodes nodes = shape.Nodes;
            // The format is picked up once here, so every new segment below can receive it through
            // Apply.
            shape.PickUp();
            // Each pass starts a segment at node i. For nodes start, line end, c1, c2, curve end
            // (Count 5): i=1 gives a line to node 2; i=2 gives a curve through nodes 3, 4 and 5,
            // and i becomes 4 and then 5, which ends the loop.
            for (int i = 1; i < nodes.Count; i++)
            {
                PointF start = nodes[i].PointF();
                FreeformBuilder builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, start.X, start.Y);
                // The segment type of the node after the start tells which kind of segment begins
                // at node i.
                if (nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                {
                    PointF c1 = nodes[i + 1].PointF();
                    PointF c2 = nodes[i + 2].PointF();
                    PointF end = nodes[i + 3].PointF();
                    builder.AddNodes(MsoSegmentType.msoSegmentCurve, MsoEditingType.msoEditingCorner, c1.X, c1.Y, c2.X, c2.Y, end.X, end.Y);
                    // A curve uses the two control nodes and its end node.
                    i += 2;
                }
                else
                {
                    PointF end = nodes[i + 1].PointF();
                    builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, end.X, end.Y);
                }
                Shape line = builder.ConvertToShape();
                line.Apply();
                // Apply can also bring over the original fill, which is switched off because each
                // piece is an open line.
                line.Fill.Visible = MsoTriState.msoFalse;
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// 判断各个点是否在形状（按节点连成的闭合轮廓）内部
        /// </summary>
        /// <param name="shape">矢量形状</param>
        /// <param name="points">要判断的点（幻灯片坐标）</param>
        /// <returns>与 points 一一对应，点在形状内部时为 true</returns>
        public static bool[] IsPointsInShape(this Shape shape, List<PointF> points)
        {
            // Entries default to false, so shapes that are not freeforms or auto shapes report
            // every point as outside.
            bool[] result = new bool[points.Count];
            if (shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape)
            {
                return result;
            }
            ShapeNodes nodes = shape.Nodes;
            // With the alternate (even-odd) fill mode, a point inside two overlapping loops of the
            // outline counts as outside.
            using (GraphicsPath path = new GraphicsPath(FillMode.Alternate))
            {
                // The nodes are walked in the same way as in GetLinesFromShapeline: a curve takes
                // three nodes after the start.
                for (int i = 1; i < nodes.Count; i++)
                {
                    PointF start = nodes[i].PointF();
                    if (nodes[i + 1].SegmentType == MsoSegmentType.msoSegmentCurve)
                    {
                        path.AddBezier(start, nodes[i + 1].PointF(), nodes[i + 2].PointF(), nodes[i + 3].PointF());
                        i += 2;
                    }
                    else
                    {
                        path.AddLine(start, nodes[i + 1].PointF());
                    }
                }
                // CloseFigure joins the last node back to the first, so an open outline is tested
                // as if it were closed.
                path.CloseFigure();
                for (int i = 0; i < points.Count; i++)
                {
                    // IsVisible without a Graphics tests in the path's own coordinates, which are
                    // the slide coordinates of the nodes.
                    result[i] = path.IsVisible(points[i]);
                }
            }
            return result;
        }
        #endregion

        #region 幻灯片
        /// <summary>
        /// 使目标幻灯片的背景与源幻灯片相同（纯色背景）
        /// </summary>
        public static void EnSameSlideBackground(Slide source, Slide target)
        {
            // While this setting is on, the target keeps showing the master's background, and the
            // fill changes below would not show.
            target.FollowMasterBackground = MsoTriState.msoFalse;
            FillFormat sourceFill = source.Background.Fill;
            FillFormat targetFill = target.Background.Fill;
            targetFill.Visible = sourceFill.Visible;
            // Only visibility, fore colour RGB and transparency are copied, which covers solid
            // backgrounds.
            targetFill.ForeColor.RGB = sourceFill.ForeColor.RGB;
            targetFill.Transparency = sourceFill.Transparency;
        }
        #endregion

        #region 动画
        /// <summary>
        /// 当前幻灯片上该形状的动画
        /// </summary>
        public static List<Effect> GetShapeEffects(Shape shape)
        {
            return AnimMethod.GetShapeEffects(shape);
        }

        /// <summary>
        /// 删除当前幻灯片中对应的形状已经不存在的动画
        /// </summary>
        public static void RemoveEffectWithoutShape()
        {
            // When the active view does not show a Slide, the cast gives null and nothing is
            // removed.
            Slide slide = GetApp().ActiveWindow.View.Slide as Slide;
            if (slide == null) return;
            // Effects are collected first and deleted afterwards, so the MainSequence being
            // enumerated is not changed during the loop.
            List<Effect> effects = new List<Effect>();
            foreach (Effect effect in slide.TimeLine.MainSequence)
            {
                if (effect.Shape == null || !effect.Shape.Exists())
                {
                    effects.Add(effect);
                }
            }
            effects.ForEach(e => e.Delete());
        }
        #endregion

        #region 文件
        /// <summary>
        /// 把文件放到剪贴板上（文件列表），可在聊天窗口等处直接粘贴
        /// </summary>
        public static void CopyGif(string path)
        {
            StringCollection files = new StringCollection();
            files.Add(path);
            // The path is set as a one-item file drop list, which replaces the current clipboard
            // contents.
            Clipboard.SetFileDropList(files);
        }
        #endregion
    }
}

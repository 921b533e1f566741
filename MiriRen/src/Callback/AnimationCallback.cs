/*
 * Ribbon handlers for PowerPoint animation tools, run through NetOffice on the current selection
 * and the active slide's main sequence. Some handlers open tool forms or pass work to AnimMethod
 * and GroupAnimation. Others build effects directly. The tween handlers split the selection into
 * source and target halves and move each source's centre to its target's centre, with width,
 * height and rotation behaviours where these differ. ShowLastFrame and ShowFormulaPath read
 * existing effects: one places a copy where a motion path ends, the other samples X/Y property
 * keyframes into a drawn polyline. Every handler works through the App field taken from Addin.app.
 */
using MiriRen.BLL;
using MiriRen.Core;
using MiriRen.Core.Model;
using MiriRen.DAL;
using MiriRen.UI;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ys.Core.Serialize;
using System.Drawing;
using WelteRo.ScriptEngine;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen.Callback
{
    /// <summary>
    /// The constructor is private, so callers reach the handlers only through the shared Instance.
    /// </summary>
    public class AnimationCallback
    {
        public static AnimationCallback Instance { get { return _instance; } }
        /// <summary>
        /// Built during static initialization. App below therefore holds whatever Addin.app
        /// contained at that moment, and it is never refreshed.
        /// </summary>
        private static AnimationCallback _instance = new AnimationCallback();

        Application App = MiriRen.Addin.app;
        AnimationCallback() { }

        /// <summary>
        /// 将动画持续时间延迟修改工具
        /// </summary>
        public void AnimationTime()
        {
            FormAnimSerlz fas = null;
            if (fas == null || fas.IsDisposed)
            {
                fas = new FormAnimSerlz(Addin.app);
                // On close, the flag is cleared and the ribbon button is invalidated so its state
                // matches again. Focus then returns to the PowerPoint window.
                fas.FormClosing += (sender, e) =>
                {
                    Addin.ShowingForm_AnimationTime = false;
                    Addin.ribbon.InvalidateControl("btnAnimationTime");
                    Addin.app.Activate();
                };
            }
            // The flag is set and the button invalidated before showing, so the ribbon re-queries
            // that button while the form is open.
            Addin.ShowingForm_AnimationTime = true;
            Addin.ribbon.InvalidateControl("btnAnimationTime");
            // Shown modeless and owned by PowerPoint's native window, so this call returns at
            // once.
            fas.Show(AppCache.NativeWindow);
        }

        /// <summary>
        /// 将选择的形状作为路径，更改其动画，使其跟随已有的动画路径运动。
        /// </summary>
        public void Shape2PathAnimationWithRotation()
        {
            try
            {
                // Any exception from the conversion is caught and reduced to one generic error
                // box. The exception detail is discarded.
                AnimMethod.ShpToPathAnimWithR();
            }
            catch (System.Exception)
            {
                System.Windows.Forms.MessageBox.Show("过程中出错");
            }
        }

        /// <summary>
        /// 较完美的快速进入效果（仅接受主序列部分）
        /// </summary>
        public void FlyFromAllAround()
        {
            // Yes runs with the pseudo-3D option and No runs without it. Cancel or closing the box
            // runs nothing and shows no completion message.
            DialogResult dr = MessageBox.Show("是否带伪三维动画？", "提示", MessageBoxButtons.YesNoCancel);
            if (dr == DialogResult.Yes)
            {
                AnimMethod.FlyFromAllAround(true);
                MessageBox.Show("完成");
            }
            else if (dr == DialogResult.No)
            {
                AnimMethod.FlyFromAllAround(false);
                MessageBox.Show("完成");
            }
        }

        /// <summary>
        /// 按线条分段入场
        /// </summary>
        public void StepInBySegment()
        {
            // The flag picks the direction. This entry method passes false and StepOutBySegment
            // passes true to the same WipeLine call.
            AnimMethod.WipeLine(false);
        }

        public void StepOutBySegment()
        {
            AnimMethod.WipeLine(true);
        }

        public void RandomInBySegment()
        {
            // Same pairing as the line methods, but through WipeShape: false here, true in
            // RandomOutBySegment.
            AnimMethod.WipeShape(false);
        }

        public void RandomOutBySegment()
        {
            AnimMethod.WipeShape(true);
        }

        public void GroupAnimation()
        {
            // All work, including any selection checks, is left to GroupAnimation.GroupAnim.
            MiriRen.BLL.GroupAnimation.GroupAnim();
        }

        public void ShowLastFrame()
        {
            // The selection and slide are read before the type check. A shape-less selection
            // therefore still queries the view's slide.
            var sel = App.ActiveWindow.Selection;
            var slide_current = App.ActiveWindow.View.Slide as Slide;
            var sequence_main = slide_current.TimeLine.MainSequence;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择含有路径动画的形状");
                return;
            }
            ShapeRange shapes = sel.ShapeRange;
            // When shapes inside a group are selected, those child shapes are processed instead of
            // the whole group.
            if (sel.HasChildShapeRange)
            {
                shapes = sel.ChildShapeRange;
            }
            // The range is copied to a plain list, so the loop below walks a fixed set while
            // shapes are duplicated and effects appended.
            List<Shape> list = new List<Shape>();
            foreach (Shape item in shapes)
            {
                list.Add(item);
            }
            foreach (var shape in list)
            {
                if (AnimMethod.HasEffect(shape))
                {
                    var shapeEffects = AnimMethod.GetShapeEffects(shape);

                    Effect effectPath = null;
                    bool noPath = true;
                    // Scans from the last effect backwards, so the most recent motion path is the
                    // one whose end point is copied. noPath stays true when no motion path is found,
                    // and that shape is skipped.
                    for (int i = shapeEffects.Count - 1; i >= 0; i--)
                    {
                        var item = shapeEffects[i];
                        // Behaviors is 1-based. Only each effect's first behaviour decides whether
                        // it counts as a motion path.
                        if (item.Behaviors[1].Type == MsoAnimType.msoAnimTypeMotion)
                        {
                            effectPath = item;
                            noPath = false;
                            break;
                        }
                    }
                    if (noPath) continue;
                    // 动画路径终点相对于形状初始位置的偏移量
                    double[] xy = AnimMethod.GetPathEndPoint(effectPath.Behaviors[1].MotionEffect.Path);
                    // The end point comes back as fractions of the slide, so it is scaled to
                    // points. For example, (0.25, -0.1) on a 960×540 slide gives offsets of 240
                    // and -54.
                    double offsetx = xy[0] * App.ActivePresentation.PageSetup.SlideWidth;
                    double offsety = xy[1] * App.ActivePresentation.PageSetup.SlideHeight;
                    // Duplicate returns a range; item 1 is the new copy.
                    var newShape = shape.Duplicate()[1];
                    // Centres the copy on the original's centre plus the offset. Example: Left 100
                    // and Width 50 give a centre of 125; adding 240 gives 365; a 50-wide copy then
                    // gets Left 340.
                    newShape.Left = (float)(shape.Left + shape.Width / 2f +
                        offsetx - newShape.Width / 2f);
                    newShape.Top = (float)(shape.Top + shape.Height / 2f +
                        offsety - newShape.Height / 2f);
                    // 删除新增对象的动画
                    for (int i = slide_current.TimeLine.MainSequence.Count; i > 0; i--)
                    {
                        // The loop counts down, so deleting an effect does not shift the indices
                        // still to be visited.
                        if (slide_current.TimeLine.MainSequence[i].Shape.Id == newShape.Id)
                        {
                            slide_current.TimeLine.MainSequence[i].Delete();
                        }
                    }

                    // Both are Appear effects added to the end of the main sequence. The one on
                    // the original becomes an exit once Exit is set below.
                    var exitEffect = sequence_main.AddEffect(shape, MsoAnimEffect.msoAnimEffectAppear);
                    var appearEffect = sequence_main.AddEffect(newShape, MsoAnimEffect.msoAnimEffectAppear);
                    exitEffect.Exit = MsoTriState.msoTrue;
                    exitEffect.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                    // The exit waits for the path's delay plus its duration. For example, a 0.5 s
                    // delay and a 2 s path give 2.5 s, so the original vanishes as the path ends.
                    exitEffect.Timing.TriggerDelayTime = effectPath.Timing.TriggerDelayTime + effectPath.Timing.Duration;
                    appearEffect.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                    // The copy appears with the same delay, so the swap of original for copy
                    // happens in one instant.
                    appearEffect.Timing.TriggerDelayTime = exitEffect.Timing.TriggerDelayTime;
                }
            }
            MessageBox.Show("处理完毕");
        }

        /// <summary>
        /// 向中间段添加移动变换动画
        /// </summary>
        public void TweenAnimation()
        {
            var sel = App.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择多个对象,例如ABCDEF六个对象,将添加 A-D,B-E,C-F路径动画");
                return;
            }
            ShapeRange shapes = sel.ShapeRange;
            if (sel.HasChildShapeRange)
                shapes = sel.ChildShapeRange;
            #region[= 判断数量 =]
            // Shapes are paired first half with second half, so an odd count is rejected before
            // any change is made.
            if (shapes.Count % 2 != 0)
            {
                MessageBox.Show("请选择偶数个数量的对象");
                return;
            }
            var half = shapes.Count / 2;
            // With an even count, half is zero only when the range is empty.
            if (half == 0)
            {
                MessageBox.Show("请至少选择两个对象");
                return;
            }
            #endregion

            string tag = "btnTweenAnim1";
            List<Shape> shapes1 = new List<Shape>(), shapes2 = new List<Shape>();
            // Items 1..half become sources and half+1..2·half become targets. With six shapes A–F
            // this gives the pairs A-D, B-E and C-F.
            shapes.Foreach(s => shapes1.Add(s), 1, half);
            shapes.Foreach(s => shapes2.Add(s), half + 1, half * 2);
            if (tag == "btnTweenAnim1")
            {
                TweenAnimation1(shapes1, shapes2);
                // Once the paths are built, the targets are hidden so only the moving sources
                // show, and the sources are reselected.
                shapes2.ForEach(s => s.Visible = MsoTriState.msoFalse);
                shapes1.Select2();
                MessageBox.Show("完成，已将目标位置的对象隐藏，如果需要请打开对象窗格将其设置为显示");
            }
            else
            {
                TweenAnimation2(shapes1, shapes2);
            }
        }

        /// <summary>
        /// For each pair, adds a one-second motion on the source, starting with the previous
        /// effect, from its own centre to the target's centre. Width, height and rotation
        /// behaviours are added only when the two shapes differ in that value.
        /// </summary>
        void TweenAnimation1(List<Shape> shapes1, List<Shape> shapes2)
        {
            // The lists are matched by index, so unequal lengths throw before any effect is added.
            if (shapes1.Count != shapes2.Count)
            {
                throw new Exception("要添加动画的形状的数量和目标形状的数量不相等");
            }
            var length = shapes1.Count;
            var slide_current = App.ActiveWindow.View.Slide as Slide;
            var seqences = slide_current.TimeLine.MainSequence;
            float W = App.ActivePresentation.PageSetup.SlideWidth;
            float H = App.ActivePresentation.PageSetup.SlideHeight;
            float dx = 0f, dy = 0f;
            string px = "", py = "";
            for (int i = 0; i < length; i++)
            {
                // dx and dy are the centre-to-centre offsets in points, from source to target.
                dx = shapes2[i].Left + shapes2[i].Width / 2f - (shapes1[i].Left + shapes1[i].Width / 2f);
                dy = shapes2[i].Top + shapes2[i].Height / 2f - (shapes1[i].Top + shapes1[i].Height / 2f);
                // Motion paths use slide fractions, so the offsets are divided by the slide size.
                // For example, 240 points on a 960-wide slide gives 0.25, which ToStr3 turns into
                // path text.
                px = (dx / W).ToStr3();
                py = (dy / H).ToStr3();

                // The right-path preset serves only as a container. Its path is replaced below by
                // a straight line from the shape's start (0 0) to the offset.
                var effect = seqences.AddEffect(shapes1[i], MsoAnimEffect.msoAnimEffectPathRight);
                effect.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                effect.Timing.Duration = 1;
                effect.Behaviors[1].MotionEffect.Path = string.Format("M 0 0 L {0} {1}", px, py);
                //添加宽度变化的动画
                if (shapes2[i].Width != shapes1[i].Width)
                {
                    // Width keyframes run from the current width (#ppt_w) at time 0 to the
                    // target's width as a slide fraction at time 1. For example, 192 on a 960
                    // slide gives 0.2.
                    var widthBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeProperty);
                    widthBehavior.PropertyEffect.Property = MsoAnimProperty.msoAnimWidth;
                    var point_1 = widthBehavior.PropertyEffect.Points.Add();
                    var point_2 = widthBehavior.PropertyEffect.Points.Add();
                    point_1.Time = 0f;
                    point_1.Value = "#ppt_w";
                    point_2.Time = 1f;
                    point_2.Value = (shapes2[i].Width / W).ToString();
                }
                //高度高变化的动画
                if (shapes2[i].Height != shapes1[i].Height)
                {
                    // Height is handled the same way, as a fraction of the slide height.
                    var heightBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeProperty);
                    heightBehavior.PropertyEffect.Property = MsoAnimProperty.msoAnimHeight;
                    var point_1 = heightBehavior.PropertyEffect.Points.Add();
                    var point_2 = heightBehavior.PropertyEffect.Points.Add();
                    point_1.Time = 0f;
                    point_1.Value = "#ppt_h";
                    point_2.Time = 1f;
                    point_2.Value = (shapes2[i].Height / H).ToString();
                }
                //添加旋转动画
                if (shapes2[i].Rotation != shapes1[i].Rotation)
                {
                    // The outer test means this block runs only when the two rotations differ.
                    var rotationBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeRotation);
                    float rot_from = shapes1[i].Rotation, rot_to = shapes2[i].Rotation;
                    // Picks a signed turn of under 180°. From 10 to 50 gives By 40. From 10 to 350
                    // gives 340, so By is -20. From 350 to 10 gives By 360-350+10 = 20.
                    if (rot_to - rot_from > 0 && rot_to - rot_from < 180)
                    {
                        rotationBehavior.RotationEffect.By = rot_to - rot_from;
                    }
                    else if (rot_to - rot_from > 180)
                    {
                        rotationBehavior.RotationEffect.By = rot_to - rot_from - 360;
                    }
                    else if (rot_from - rot_to > 0 && rot_from - rot_to < 180)
                    {
                        rotationBehavior.RotationEffect.By = rot_to - rot_from;
                    }
                    else if (rot_from - rot_to > 180)
                    {
                        rotationBehavior.RotationEffect.By = 360 - rot_from + rot_to;
                    }
                    else
                    {
                        // Reached only when the difference is exactly 180° either way; an explicit
                        // From and To are used instead of By.
                        rotationBehavior.RotationEffect.From = rot_from;
                        rotationBehavior.RotationEffect.To = rot_to;
                    }
                }
            }
        }

        /// <summary>
        /// Works in reverse of TweenAnimation1. Each source gets an exit, and each target appears
        /// and then travels from its source's position back to its own, growing or shrinking from
        /// the source's size.
        /// </summary>
        void TweenAnimation2(List<Shape> shapes1, List<Shape> shapes2)
        {
            if (shapes1.Count != shapes2.Count)
            {
                throw new Exception("要添加动画的形状的数量和目标形状的数量不相等");
            }
            var length = shapes1.Count;
            var slide_current = App.ActiveWindow.View.Slide as Slide;
            var seq = slide_current.TimeLine.MainSequence;

            shapes1.ForEach(s =>
            {
                // These exits keep the trigger AddEffect assigns by default. The target effects
                // added later start with the previous effect.
                var effect = seq.AddEffect(s, MsoAnimEffect.msoAnimEffectAppear);
                effect.Exit = MsoTriState.msoTrue;
            });

            float W = App.ActivePresentation.PageSetup.SlideWidth;
            float H = App.ActivePresentation.PageSetup.SlideHeight;
            float dx = 0f, dy = 0f;
            string px = "", py = "";
            for (int i = 0; i < length; i++)
            {
                // The offset here runs from target to source, because the path starts at the
                // source's spot and ends at the target's own position (L 0 0).
                dx = shapes1[i].Left + shapes1[i].Width / 2f - (shapes2[i].Left + shapes2[i].Width / 2f);
                dy = shapes1[i].Top + shapes1[i].Height / 2f - (shapes2[i].Top + shapes2[i].Height / 2f);
                px = (dx / W).ToStr3();
                py = (dy / H).ToStr3();

                var effect0 = seq.AddEffect(shapes2[i], MsoAnimEffect.msoAnimEffectAppear);
                effect0.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;

                var effect = seq.AddEffect(shapes2[i], MsoAnimEffect.msoAnimEffectPathRight);
                effect.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                effect.Timing.Duration = 1;
                // The path is the reverse of TweenAnimation1's: it begins at the source offset and
                // ends at the target's own place.
                effect.Behaviors[1].MotionEffect.Path = string.Format("M {0} {1} L 0 0", px, py);
                //添加宽度变化的动画
                if (shapes2[i].Width != shapes1[i].Width)
                {
                    var widthBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeProperty);
                    widthBehavior.PropertyEffect.Property = MsoAnimProperty.msoAnimWidth;
                    var point_1 = widthBehavior.PropertyEffect.Points.Add();
                    var point_2 = widthBehavior.PropertyEffect.Points.Add();
                    point_1.Time = 0f;
                    // Width starts at the source's width as a slide fraction and ends at the
                    // target's own width (#ppt_w).
                    point_1.Value = (shapes1[i].Width / W).ToString();
                    point_2.Time = 1f;
                    point_2.Value = "#ppt_w";
                }
                //高度高变化的动画
                if (shapes2[i].Height != shapes1[i].Height)
                {
                    var heightBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeProperty);
                    heightBehavior.PropertyEffect.Property = MsoAnimProperty.msoAnimHeight;
                    var point_1 = heightBehavior.PropertyEffect.Points.Add();
                    var point_2 = heightBehavior.PropertyEffect.Points.Add();
                    point_1.Time = 0f;
                    // Height starts at the source's height fraction and ends at the target's own
                    // height (#ppt_h).
                    point_1.Value = (shapes1[i].Height / H).ToString();
                    point_2.Time = 1f;
                    point_2.Value = "#ppt_h";
                }
                //添加旋转动画
                if (shapes2[i].Rotation != shapes1[i].Rotation)
                {
                    var rotationBehavior = effect.Behaviors.Add(MsoAnimType.msoAnimTypeRotation);
                    float rot_from = shapes1[i].Rotation, rot_to = shapes2[i].Rotation;
                    // The turn starts offset by the plain difference and ends at 0. No
                    // shortest-direction choice is made, so from 350 to 10 the From value is 340.
                    rotationBehavior.RotationEffect.From = rot_from - rot_to;
                    rotationBehavior.RotationEffect.To = 0;
                }
            }
        }

        /// <summary>
        /// 将进行中间变换动画的两个形状组合起来
        /// </summary>
        public void FrameAnimation()
        {
            // Only checks that shapes are selected, then opens the frame-animation form modeless;
            // the form works from App itself.
            var sel = App.ActiveWindow.Selection;

            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择多个对象之后使用此功能");
                return;
            }

            FrmFrameAnimation frm = null;
            if (frm == null || frm.IsDisposed)
            {
                frm = new FrmFrameAnimation(App);
                frm.Show(AppCache.NativeWindow);
            }
        }

        /// <summary>
        /// 显示动画路径
        /// </summary>
        public void ShowFormulaPath()
        {
            // Draws one polyline per selected shape. The first exception shows its message and
            // stack trace and stops the remaining shapes.
            var sel = App.ActiveWindow.Selection;
            var slide = App.ActiveWindow.View.Slide as Slide;

            // The || test short-circuits, so ShapeRange is read only when the selection holds
            // shapes.
            if (sel.Type != PpSelectionType.ppSelectionShapes || sel.ShapeRange.Count == 0)
            {
                MessageBox.Show("请先选择对象");
                return;
            }
            try
            {
                // Only the top-level ShapeRange is used here; child shapes inside a group are not
                // picked up.
                foreach (Shape shape in sel.ShapeRange)
                {
                    ShowAnimationPath(slide, shape);
                }
            }
            catch (Exception e)
            {
                string msg = e.Message + Environment.NewLine + e.StackTrace;
                MessageBox.Show(msg);
            }
        }

        /// <summary>
        /// Collects the shape's X and Y property behaviours from the main sequence and samples them
        /// at lineLength+1 instants over time 0..1 as slide fractions. It then converts the samples
        /// to points and draws them as a freeform polyline.
        /// </summary>
        private void ShowAnimationPath(Slide slide, Shape shape)
        {
            #region[=== 获取动画 ===]
            double pagew, pageh;
            // Sample index i stands for time i/lineLength. With 100, for example, there are 101
            // samples at time steps of 0.01.
            int lineLength = CustomSettings.Default.FormulaPathPointsCount;
            // Samples are clamped to ±10000 points before they reach BuildFreeform.
            const float Max = 10000f, Min = -10000f;
            var seq = slide.TimeLine.MainSequence;
            List<Effect> efcs = new List<Effect>();
            foreach (Effect item in seq)
            {
                if (item.Shape == shape)
                {
                    efcs.Add(item);
                }
            }
            if (efcs.Count == 0)
            {
                return;
            }
            List<AnimationBehavior> formulaShpX = new List<AnimationBehavior>(),
                formulaShpY = new List<AnimationBehavior>();
            foreach (var effect in efcs)
            {
                foreach (AnimationBehavior item in effect.Behaviors)
                {
                    // Only X and Y property behaviours are gathered. A shape with neither, checked
                    // just below, draws nothing.
                    if (item.Type == MsoAnimType.msoAnimTypeProperty
                        && item.PropertyEffect.Property == MsoAnimProperty.msoAnimX)
                    {
                        formulaShpX.Add(item);
                    }
                    else if (item.Type == MsoAnimType.msoAnimTypeProperty
                        && item.PropertyEffect.Property == MsoAnimProperty.msoAnimY)
                    {
                        formulaShpY.Add(item);
                    }
                }
            }
            if (formulaShpX.Count == 0 && formulaShpY.Count == 0)
            {
                return;
            }
            pagew = App.ActivePresentation.PageSetup.SlideWidth;
            pageh = App.ActivePresentation.PageSetup.SlideHeight;


            // left and top are the shape's centre as a slide fraction, the values substituted for
            // #ppt_x and #ppt_y. For example, Left 100 and Width 50 on a 960 slide give 125/960 ≈
            // 0.130208.
            double left = Math.Round((shape.Left + shape.Width / 2) / pagew, 6);
            // A visible outline adds its full weight to the size. For example, width 50 with a
            // 2-point line gives 52/960.
            double width = Math.Round(shape.Width / pagew, 6) 
                + ((shape.Line.Visible == MsoTriState.msoTrue && shape.Line.Weight > 0f)
                     ? shape.Line.Weight : 0f) / pagew;

            double top = Math.Round((shape.Top + shape.Height / 2) / pageh, 6);
            double height = Math.Round(shape.Height / pageh, 6) 
                + ((shape.Line.Visible == MsoTriState.msoTrue && shape.Line.Weight > 0f)
                     ? shape.Line.Weight : 0f) / pageh;
            // For a group, the bounding box is widened by half the line weight of each member that
            // has a visible outline. The group's width and height are replaced only when that box
            // is larger than the group itself.
            if (shape.Type == MsoShapeType.msoGroup)
            {
                //重新计算组合图形外边包围框值
                double gLeft = shape.GroupItems[1].Left;
                double gRight = shape.GroupItems[1].Left + shape.GroupItems[1].Width;
                double gTop = shape.GroupItems[1].Top;
                double gBottom = shape.GroupItems[1].Top + shape.GroupItems[1].Height;
                // Members without a visible outline are skipped entirely. The box starts from item
                // 1's bare bounds.
                foreach (var item in shape.GroupItems)
                {
                    if (item.Line.Visible == MsoTriState.msoTrue && item.Line.Weight > 0f)
                    {
                        if (item.Left - item.Line.Weight / 2 < gLeft)
                        {
                            gLeft = item.Left - item.Line.Weight / 2;
                        }
                        if (item.Left + item.Width + item.Line.Weight / 2 > gRight)
                        {
                            gRight = item.Left + item.Width + item.Line.Weight / 2;
                        }
                        if (item.Top - item.Line.Weight / 2 < gTop)
                        {
                            gTop = item.Top - item.Line.Weight / 2;
                        }
                        if (item.Top + item.Height + item.Line.Weight / 2 > gBottom)
                        {
                            gBottom = item.Top + item.Height + item.Line.Weight / 2;
                        }
                    }
                }
                if (gRight - gLeft > shape.Width)
                {
                    width = Math.Round((gRight - gLeft) / pagew, 6);
                }
                if (gBottom - gTop > shape.Height)
                {
                    height = Math.Round((gBottom - gTop) / pageh, 6);
                }
            }
            // One slot per sample index 0..lineLength, filled in place by
            // GetBehaviorsFormulaPosition.
            double[] xs = new double[lineLength + 1], ys = new double[lineLength + 1];
            if (formulaShpX.Count > 0)
            {
                GetBehaviorsFormulaPosition(formulaShpX, left, width, top, height, xs);
            }
            else
            {
                // With no X behaviour the shape stays on its centre x for the whole timeline; y is
                // handled the same way below.
                for (int i = 0; i <= lineLength; i++)
                {
                    xs[i] = left;
                }
            }
            if (formulaShpY.Count > 0)
            {
                GetBehaviorsFormulaPosition(formulaShpY, left, width, top, height, ys);
            }
            else
            {
                for (int i = 0; i <= lineLength; i++)
                {
                    ys[i] = top;
                }
            }
            // Converts the slide fractions back to points.
            xs = xs.ToList().Select(n => Math.Round(n * pagew, 6)).ToArray();
            ys = ys.ToList().Select(n => Math.Round(n * pageh, 6)).ToArray();
            #endregion
            var pnts = new List<PointF>();
            for (int i = 0; i < xs.Length; i++)
            {
                float x = (float)xs[i];
                // NaN fails both comparisons, so it passes the clamp unchanged and is dropped by
                // the test below.
                x = x > Max ? Max : x;
                x = x < Min ? Min : x;
                float y = (float)ys[i];
                y = y > Max ? Max : y;
                y = y < Min ? Min : y;
                if (float.IsNaN(x) || float.IsNaN(y))
                {
                    continue;
                }
                else
                {
                    pnts.Add(new PointF(x, y));
                }
            }
            // The first surviving sample starts the path. If every sample was NaN, pnts is empty,
            // indexing it throws, and ShowFormulaPath's catch reports the error.
            FreeformBuilder builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, pnts[0].X, pnts[0].Y);
            for (int i = 1; i < pnts.Count; i++)
            {
                // Consecutive samples are joined by straight segments.
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, pnts[i].X, pnts[i].Y);
            }
            try
            {
                var shp = builder.ConvertToShape();
                // Fill is turned off so only the outline of the path shows. A failed conversion
                // shows only its message.
                shp.Fill.Visible = MsoTriState.msoFalse;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// For each behaviour, each pair of consecutive keyframes is evaluated over its value range
        /// and written into positions. The index range is time1·lineLength through
        /// time2·lineLength.
        /// </summary>
        private void GetBehaviorsFormulaPosition(List<AnimationBehavior> bhvxs, double pptx, double pptw, double ppty, double ppth, double[] positions)
        {
            int lineLength = CustomSettings.Default.FormulaPathPointsCount;
            for (int j = 0; j < bhvxs.Count; j++)
            {
                var behavior = bhvxs[j];
                // Points is 1-based. A behaviour whose last keyframe is not at time 1 is skipped
                // entirely.
                if (behavior.PropertyEffect.Points[behavior.PropertyEffect.Points.Count].Time != 1)
                {
                    continue;
                }
                for (int i = 1; i < behavior.PropertyEffect.Points.Count; i++)
                {
                    // An empty formula becomes "$", the same symbol passed to Eval below as its
                    // variable name. Any #ppt tokens in the formula are replaced with numbers
                    // first.
                    var formula = string.IsNullOrEmpty(behavior.PropertyEffect.Points[i].Formula)
                        ? "$" : ChangeIni(behavior.PropertyEffect.Points[i].Formula, pptx, pptw, ppty, ppth);
                    formula = formula.ToLower();
                    var time1 = Math.Round((double)behavior.PropertyEffect.Points[i].Time, 6);
                    // Empty keyframe values default to "0" at a segment's start and "1" at its
                    // end. Each value has its tokens replaced and is evaluated to a number.
                    var value1 = string.IsNullOrEmpty(behavior.PropertyEffect.Points[i].Value.ToString())
                    ? "0" : behavior.PropertyEffect.Points[i].Value.ToString();
                    var value_1 = Convert.ToDouble(ScriptEngine.Eval2(ChangeIni(value1, pptx, pptw, ppty, ppth)));
                    var time2 = Math.Round((double)behavior.PropertyEffect.Points[i + 1].Time, 6);
                    var value2 = string.IsNullOrEmpty(behavior.PropertyEffect.Points[i + 1].Value.ToString())
                    ? "1" : behavior.PropertyEffect.Points[i + 1].Value.ToString();
                    var value_2 = Convert.ToDouble(ScriptEngine.Eval2(ChangeIni(value2, pptx, pptw, ppty, ppth)));
                    // Step per sample. For example, with lineLength 100, values 0.2 to 0.6, and
                    // times 0 to 0.5: 0.01·0.4/0.5 = 0.008. Indices 0..50 then span 0.2 to 0.6.
                    double space = 1.0 / lineLength * (value_2 - value_1) / (time2 - time1);
                    var range = ScriptEngine.Eval(formula, "$", value_1, space, value_2);
                    int k = 0;
                    // The end index is capped at 1000. Adjacent segments share their boundary
                    // index, so a later segment or behaviour overwrites earlier samples.
                    for (int end = Math.Min((int)(time2 * lineLength), 1000), pos = (int)(time1 * lineLength); pos <= end; pos++)
                    {
                        positions[pos] = range[k];
                        k++;
                    }
                }
            }
        }
        /// <summary>
        /// Plain text replacement of the four tokens with the shape's centre and size fractions,
        /// formatted by ToString, ready for evaluation.
        /// </summary>
        private static string ChangeIni(string formula, double pptx, double pptw, double ppty, double ppth)
        {
            formula = formula.Replace("#ppt_x", pptx.ToString());
            formula = formula.Replace("#ppt_w", pptw.ToString());
            formula = formula.Replace("#ppt_y", ppty.ToString());
            formula = formula.Replace("#ppt_h", ppth.ToString());
            return formula;
        }
    }
}

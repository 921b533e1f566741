/*
 * Drives each control of the add-in's animation group on shapes that `TestHost` places, answering
 * message boxes with Yes. Each test then reads the slide's main timeline sequence and checks
 * effect types, targets, triggers, timings, directions and motion paths. Dialog tests either fetch
 * the form with `Opened<T>` after the click, or build it from `host.App` and show it. They then
 * set its controls by name through `Get<T>` and press its button. Expected motion paths are
 * fractions of a 960 x 540 pt slide. xUnit makes a new class instance per test, so every test
 * starts with a fresh `TestHost`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MiriRen.Core.Model;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using Xunit;
using static MiriRen.Tests.TestHost;
using Ys.Core.Serialize;

namespace MiriRen.Tests
{
    /// <summary>
    /// The ribbon's animation group (BtnAnimation_Click): each control run on shapes made here,
    /// and the effects it leaves on the slide's main sequence checked.
    /// </summary>
    public class AnimationTests
    {
        private readonly TestHost host = new TestHost();

        /// <summary>
        /// Read again from the host's slide on each use, so it sees effects the add-in added after
        /// the test began.
        /// </summary>
        private Sequence Seq { get { return host.Slide.TimeLine.MainSequence; } }

        private List<Effect> Effects()
        {
            // Copies the sequence into a list in timeline order, so effects can be compared by
            // position; the list does not follow later changes.
            return Seq.Cast<Effect>().ToList();
        }

        /// <summary>
        /// Clicks the control and answers every message box it opens with Yes, returning their texts.
        /// </summary>
        private List<string> Click(string id)
        {
            return TestHost.Messages(() => host.Addin.BtnAnimation_Click(TestHost.Id(id)), true);
        }

        /// <summary>
        /// Each case places one rectangle but selects nothing. It expects exactly the listed
        /// message boxes in that order, no effect and no extra shape. The two segment wipes expect
        /// no message at all.
        /// </summary>
        [Theory]
        [InlineData("btnGroupAnimation", new[] { "请选择形状后进行此操作" })]
        [InlineData("btnStepInWithRotation", new[] { "1.请选择至少三个形状，最后一个为适量形状，且包含两个数字，中间用空格或逗号分隔，表示形状旋转角度的范围" })]
        [InlineData("btnStepInBySegment", new string[0])]
        [InlineData("btnStepOutBySegment", new string[0])]
        [InlineData("btnRandomInBySegment", new[] { "请选择对象" })]
        [InlineData("btnRandomOutBySegment", new[] { "请选择对象" })]
        [InlineData("btnFlyInFrom360", new[] { "是否带伪三维动画？", "请选择要添加飞入动画的对象", "完成" })]
        [InlineData("btnLastFrame", new[] { "请选择含有路径动画的形状" })]
        [InlineData("btnQueenAnimation", new[] { "请选择多个对象,例如ABCDEF六个对象,将添加 A-D,B-E,C-F路径动画" })]
        [InlineData("btnFrameAnimation", new[] { "请选择多个对象之后使用此功能" })]
        [InlineData("btnShowFunctionAnimationPath", new[] { "请先选择对象" })]
        public void NoSelection_AddsNothing(string id, string[] messages)
        {
            host.Rect(100, 100, 50, 50);
            Assert.Equal(messages, Click(id));
            Assert.Equal(0, Seq.Count);
            Assert.Equal(1, host.Shapes.Count);
        }

        [Fact]
        public void AnimationTime_WritesDurationAndDelay()
        {
            // The fly-in is added straight through the object model, so the dialog has one row to
            // show before anything is applied.
            Effect eff = Seq.AddEffect(host.Rect(100, 100, 50, 50), MsoAnimEffect.msoAnimEffectFly);
            Click("btnAnimationTime");
            using (FormAnimSerlz form = Opened<FormAnimSerlz>())
            {
                DataGridViewRow row = Get<DataGridView>(form, "dgvEffects").Rows[0];
                Assert.Equal(new object[] { "进入", "飞入", "单击时" },
                    new[] { row.Cells["colKind"].Value, row.Cells["colEffect"].Value, row.Cells["colTrigger"].Value });
                // Values are set as strings, as typed text; they reach `eff.Timing` once Apply is
                // pressed.
                row.Cells["colDuration"].Value = "2";
                row.Cells["colDelay"].Value = "0.5";
                Get<Button>(form, "btnApply").PerformClick();
            }
            Assert.Equal(2f, eff.Timing.Duration);
            Assert.Equal(0.5f, eff.Timing.TriggerDelayTime);
        }

        [Fact]
        public void AnimationTime_NegativeDelayIsRefused()
        {
            Effect eff = Seq.AddEffect(host.Rect(100, 100, 50, 50), MsoAnimEffect.msoAnimEffectFly);
            // The form is built from `host.App` instead of being opened by the ribbon click, and
            // shown before its grid is read.
            using (FormAnimSerlz form = new FormAnimSerlz(host.App))
            {
                form.Show();
                DataGridViewRow row = Get<DataGridView>(form, "dgvEffects").Rows[0];
                row.Cells["colDuration"].Value = "2";
                row.Cells["colDelay"].Value = "-1";
                Assert.Equal(new[] { "第 1 行的时间不正确：持续时间须大于 0，延迟不能小于 0" },
                    TestHost.Messages(() => Get<Button>(form, "btnApply").PerformClick(), true));
            }
            // Refused input leaves the timing as `AddEffect` made it: 0.5 s and no delay.
            Assert.Equal(0.5f, eff.Timing.Duration);
            Assert.Equal(0f, eff.Timing.TriggerDelayTime);
        }

        [Fact]
        public void GroupAnimation_MovesEffectsToGroupedCopies()
        {
            Shape a = host.Rect(100, 100, 50, 50), b = host.Rect(300, 100, 50, 50);
            Seq.AddEffect(a, MsoAnimEffect.msoAnimEffectFly);
            Seq.AddEffect(b, MsoAnimEffect.msoAnimEffectWipe);
            host.Select(a, b);
            Assert.Equal(new[] { "完成" }, Click("btnGroupAnimation"));

            // Grouping adds no slide and leaves the group as the only shape; its left edge is a's
            // 100 pt.
            Assert.Equal(1, host.App.ActivePresentation.Slides.Count);
            Assert.Equal(1, host.Shapes.Count);
            Shape group = host.Shapes[1];
            Assert.Equal(MsoShapeType.msoGroup, group.Type);
            Assert.Equal(100, group.Left);
            List<Effect> effs = Effects();
            // The effects keep their order and types but now target the shapes inside the group:
            // item 1 for a and item 2 for b.
            Assert.Equal(new List<MsoAnimEffect> { MsoAnimEffect.msoAnimEffectFly, MsoAnimEffect.msoAnimEffectWipe }, effs.Select(e => e.EffectType).ToList());
            Assert.Equal(new[] { group.GroupItems[1].Id, group.GroupItems[2].Id }, effs.Select(e => e.Shape.Id));
        }

        [Fact]
        public void StepInWithRotation_TurnsTemplatePathThroughRange()
        {
            Shape a = host.Rect(100, 300, 50, 50), b = host.Rect(200, 300, 50, 50);
            // The template is 192 pt long (x 100 to 292). Its text gives a rotation range of 0 to
            // 90 degrees, spread over the two other selected shapes, so a gets 0 and b gets 90.
            Shape template = host.Polyline(100, 100, 292, 100);
            template.TextFrame2.TextRange.Text = "0 90";
            host.Select(a, b, template);
            Assert.Empty(Click("btnStepInWithRotation"));

            List<Effect> effs = Effects();
            Assert.Equal(new[] { a, b }, effs.Select(e => e.Shape));
            Assert.All(effs, e => Assert.Equal(MsoAnimEffect.msoAnimEffectPathRight, e.EffectType));
            // 192 pt is 0.2 of the slide width; turned by 90° it is 192/540 of its height.
            Assert.Equal(new[] { "M 0 0 L 0.2 0 E", "M 0 0 L 0 0.356 E" }, effs.Select(e => e.Behaviors[1].MotionEffect.Path));
            // The template is only read, not turned.
            Assert.Equal(0, template.Rotation);
        }

        [Fact]
        public void StepInBySegment_WipesSegmentsInTurn()
        {
            // Two segments: 200 pt to the right, then 150 pt down.
            host.Polyline(100, 100, 300, 100, 300, 250);
            host.Select(host.Shapes[1]);
            Assert.Empty(Click("btnStepInBySegment"));

            // The polyline is replaced by its two segments, wiped along their drawing direction.
            Assert.Equal(2, host.Shapes.Count);
            List<Effect> effs = Effects();
            Assert.Equal(new[] { host.Shapes[1], host.Shapes[2] }, effs.Select(e => e.Shape));
            Assert.All(effs, e => Assert.Equal(MsoAnimEffect.msoAnimEffectWipe, e.EffectType));
            Assert.All(effs, e => Assert.Equal(MsoAnimTriggerType.msoAnimTriggerWithPrevious, e.Timing.TriggerType));
            Assert.All(effs, e => Assert.Equal(MsoTriState.msoFalse, e.Exit));
            // Durations follow the segment lengths at 0.01 s per point: 200 pt gives 2 s and 150
            // pt gives 1.5 s.
            Assert.Equal(new[] { 2f, 1.5f }, effs.Select(e => e.Timing.Duration));
            Assert.Equal(new[] { 0f, 1.75f }, effs.Select(e => e.Timing.TriggerDelayTime));
            // A direction names the side the wipe starts from: the rightward segment wipes from
            // the left, the downward one from the top.
            Assert.Equal(new List<MsoAnimDirection> { MsoAnimDirection.msoAnimDirectionLeft, MsoAnimDirection.msoAnimDirectionUp },
                effs.Select(e => e.EffectParameters.Direction).ToList());
        }

        [Fact]
        public void StepOutBySegment_WipesLineOut()
        {
            // Drawn from y 300 up to y 100, 200 pt long, which gives the 2 s duration asserted
            // below.
            Shape line = host.Shapes.AddLine(100, 300, 100, 100);
            host.Select(line);
            Assert.Empty(Click("btnStepOutBySegment"));

            Effect eff = Effects().Single();
            Assert.Same(line, eff.Shape);
            Assert.Equal(MsoAnimEffect.msoAnimEffectWipe, eff.EffectType);
            Assert.Equal(MsoTriState.msoTrue, eff.Exit);
            Assert.Equal(2f, eff.Timing.Duration);
            // Drawn upwards, so it is wiped in from the bottom.
            Assert.Equal(MsoAnimDirection.msoAnimDirectionDown, eff.EffectParameters.Direction);
        }

        [Theory]
        [InlineData("btnRandomInBySegment", MsoTriState.msoFalse)]
        [InlineData("btnRandomOutBySegment", MsoTriState.msoTrue)]
        public void RandomBySegment_WipesAlongLongerSide(string id, MsoTriState exit)
        {
            // `wide` is 100 x 50, `tall` 50 x 100 and `third` is wide again, which gives the Left,
            // Up, Left directions asserted below.
            Shape wide = host.Rect(100, 100, 100, 50), tall = host.Rect(300, 100, 50, 100), third = host.Rect(100, 300, 100, 50);
            host.Select(wide, tall, third);
            Assert.Equal(new[] { "完成" }, Click(id));

            List<Effect> effs = Effects();
            Assert.Equal(new[] { wide, tall, third }, effs.Select(e => e.Shape));
            Assert.All(effs, e => Assert.Equal(MsoAnimEffect.msoAnimEffectWipe, e.EffectType));
            Assert.All(effs, e => Assert.Equal(exit, e.Exit));
            // Random delays in [0, 1) s and durations in [1, 2) s, so three of each are not all the same.
            Assert.All(effs, e => Assert.InRange(e.Timing.Duration, 1f, 1.999f));
            Assert.All(effs, e => Assert.InRange(e.Timing.TriggerDelayTime, 0f, 0.999f));
            Assert.True(effs.Select(e => e.Timing.Duration).Distinct().Count() > 1);
            Assert.True(effs.Select(e => e.Timing.TriggerDelayTime).Distinct().Count() > 1);
            Assert.Equal(new List<MsoAnimDirection> { MsoAnimDirection.msoAnimDirectionLeft, MsoAnimDirection.msoAnimDirectionUp, MsoAnimDirection.msoAnimDirectionLeft },
                effs.Select(e => e.EffectParameters.Direction).ToList());
        }

        [Fact]
        public void FlyInFrom360_FliesAwayFromCentreWith3D()
        {
            // Centres are (125, 270) and (835, 270). Both lie on the slide's vertical centre of
            // 270 and on either side of its horizontal centre of 480, so each flies in purely from
            // its own side.
            Shape left = host.Rect(100, 245, 50, 50), right = host.Rect(810, 245, 50, 50);
            host.Select(left, right);
            Assert.Equal(new[] { "是否带伪三维动画？", "完成" }, Click("btnFlyInFrom360"));

            List<Effect> effs = Effects();
            Assert.Equal(new[] { left, right }, effs.Select(e => e.Shape));
            Assert.All(effs, e => Assert.Equal(MsoAnimEffect.msoAnimEffectFly, e.EffectType));
            Assert.All(effs, e => Assert.Equal(MsoAnimTriggerType.msoAnimTriggerWithPrevious, e.Timing.TriggerType));
            Assert.All(effs, e => Assert.Equal(1f, e.Timing.Duration));
            Assert.Equal(new List<MsoAnimDirection> { MsoAnimDirection.msoAnimDirectionLeft, MsoAnimDirection.msoAnimDirectionRight },
                effs.Select(e => e.EffectParameters.Direction).ToList());
            // The pseudo-3D flip: a width swing and a full turn.
            AnimationBehavior width = effs[0].Behaviors[4], turn = effs[0].Behaviors[5];
            // `Behaviors` is indexed from 1, like the other NetOffice collections used here.
            Assert.Equal(MsoAnimProperty.msoAnimWidth, width.PropertyEffect.Property);
            Assert.Equal("#ppt_w*sin(2.5*pi*$)", width.PropertyEffect.Points[1].Formula);
            Assert.Equal(360f, turn.RotationEffect.By);
        }

        [Fact]
        public void LastFrame_ShowsCopyAtPathEnd()
        {
            Shape shape = host.Rect(100, 100, 50, 50);
            Effect path = Seq.AddEffect(shape, MsoAnimEffect.msoAnimEffectPathRight);
            // The path ends 0.25 x 960 = 240 pt right and 0.5 x 540 = 270 pt down, so the copy
            // lands at (340, 370).
            path.Behaviors[1].MotionEffect.Path = "M 0 0 L 0.25 0.5 E";
            path.Timing.TriggerDelayTime = 0.5f;
            host.Select(shape);
            Assert.Equal(new[] { "处理完毕" }, Click("btnLastFrame"));

            Shape copy = host.Shapes[2];
            Assert.Equal(new[] { 340f, 370f }, new[] { copy.Left, copy.Top });
            List<Effect> effs = Effects();
            // The shape's own path comes first, then an exit Appear that hides the shape, then the
            // copy's Appear.
            Assert.Equal(new[] { shape, shape, copy }, effs.Select(e => e.Shape));
            Assert.Equal(MsoAnimEffect.msoAnimEffectAppear, effs[1].EffectType);
            Assert.Equal(new List<MsoTriState> { MsoTriState.msoFalse, MsoTriState.msoTrue, MsoTriState.msoFalse }, effs.Select(e => e.Exit).ToList());
            // Both start at 2.5 s, which is 2 s after the path's 0.5 s delay; the copy runs with
            // the hide, not after it.
            Assert.Equal(2.5f, effs[1].Timing.TriggerDelayTime);
            Assert.Equal(2.5f, effs[2].Timing.TriggerDelayTime);
            Assert.Equal(MsoAnimTriggerType.msoAnimTriggerWithPrevious, effs[2].Timing.TriggerType);
        }

        [Fact]
        public void QueenAnimation_MovesSourcesOntoTargets()
        {
            // Centres are (125, 125) and (630, 395). The differences of 505 pt and 270 pt become
            // 0.526 and 0.5 of the slide in the path below.
            Shape source = host.Rect(100, 100, 50, 50), target = host.Rect(580, 370, 100, 50);
            target.Rotation = 30;
            host.Select(source, target);
            Assert.Equal(new[] { "完成，已将目标位置的对象隐藏，如果需要请打开对象窗格将其设置为显示" }, Click("btnQueenAnimation"));

            Effect eff = Effects().Single();
            Assert.Same(source, eff.Shape);
            Assert.Equal(MsoAnimTriggerType.msoAnimTriggerWithPrevious, eff.Timing.TriggerType);
            Assert.Equal(1f, eff.Timing.Duration);
            // Centres (125, 125) to (630, 395) on a 960 x 540 slide.
            Assert.Equal("M 0 0 L 0.526 0.5", eff.Behaviors[1].MotionEffect.Path);
            // Besides the motion, there is a width change ending at the target's 100 pt, as a
            // fraction of the 960 pt slide width, and a turn by the target's 30 degrees.
            Assert.Equal(3, eff.Behaviors.Count);
            Assert.Equal(MsoAnimProperty.msoAnimWidth, eff.Behaviors[2].PropertyEffect.Property);
            Assert.Equal(100 / 960.0, Convert.ToDouble(eff.Behaviors[2].PropertyEffect.Points[2].Value), 4);
            Assert.Equal(30f, eff.Behaviors[3].RotationEffect.By);
            Assert.Equal(MsoTriState.msoFalse, target.Visible);
        }

        [Fact]
        public void FrameAnimation_ShowsFramesInTurn()
        {
            // Three identical rectangles stacked on the same spot, one per frame, selected in this
            // order.
            Shape[] frames = { host.Rect(100, 100, 50, 50), host.Rect(100, 100, 50, 50), host.Rect(100, 100, 50, 50) };
            host.Select(frames);
            Click("btnFrameAnimation");
            using (FrmFrameAnimation form = Opened<FrmFrameAnimation>())
            {
                // A 1 s delay before the first frame, a 0.5 s interval, and the last frame held.
                Get<NumericUpDown>(form, "numDelay").Value = 1;
                Get<NumericUpDown>(form, "numInterval").Value = 0.5m;
                Get<CheckBox>(form, "cbHolding").Checked = true;
                Get<Button>(form, "btnOK").PerformClick();
            }

            List<Effect> effs = Effects();
            Assert.Equal(frames, effs.Select(e => e.Shape));
            Assert.All(effs, e => Assert.Equal(MsoAnimTriggerType.msoAnimTriggerWithPrevious, e.Timing.TriggerType));
            Assert.All(effs, e => Assert.Equal(0.5f, e.Timing.Duration));
            // The first frame starts at the 1 s delay and the later ones 0.45 s apart. Delays are
            // rounded to 3 places before they are compared.
            Assert.Equal(new[] { 1f, 1.45f, 1.9f }, effs.Select(e => (float)Math.Round(e.Timing.TriggerDelayTime, 3)));
            // Every frame but the held last one hides when its interval ends.
            Assert.Equal(new[] { 2, 2, 1 }, effs.Select(e => e.Behaviors.Count));
            // Behavior 2 sets visibility at 0.499 s, just under the 0.5 s interval.
            Assert.Equal(MsoAnimProperty.msoAnimVisibility, effs[0].Behaviors[2].SetEffect.Property);
            Assert.Equal(0.499f, effs[0].Behaviors[2].Timing.TriggerDelayTime, 3);
        }

        [Fact]
        public void FrameAnimation_NoTimesIsRefused()
        {
            Shape[] frames = { host.Rect(100, 100, 50, 50), host.Rect(100, 100, 50, 50) };
            host.Select(frames);
            using (FrmFrameAnimation form = new FrmFrameAnimation(host.App))
            {
                form.Show();
                // Interval and total both zero are refused with one message, and nothing is added.
                Get<NumericUpDown>(form, "numInterval").Value = 0;
                Get<NumericUpDown>(form, "numTotal").Value = 0;
                Assert.Equal(new[] { "两个参数不能同时为零" }, TestHost.Messages(() => Get<Button>(form, "btnOK").PerformClick(), true));
            }
            Assert.Equal(0, Seq.Count);
        }

        [Fact]
        public void ShowFunctionAnimationPath_DrawsFormulaPath()
        {
            // The shape spans x 100 to 200 and y 100 to 150, so its centre is (150, 125), where
            // the path ends.
            Shape shape = host.Rect(100, 100, 100, 50);
            Effect eff = Seq.AddEffect(shape, MsoAnimEffect.msoAnimEffectFly);
            // x runs from 0 to the shape's centre as $*$/#ppt_x; y rises from below the slide.
            eff.Behaviors[2].PropertyEffect.Points[1].Value = "0";
            eff.Behaviors[2].PropertyEffect.Points[1].Formula = "$*$/#ppt_x";
            host.Select(shape);
            Assert.Empty(Click("btnShowFunctionAnimationPath"));

            Shape path = host.Shapes[2];
            // 101 nodes sample $ from 0 to 1 in 100 steps, so node 51 is $ = 0.5. There x is 150 x
            // 0.5 x 0.5 = 37.5. y is 345.25, halfway between 565.5 and 125, and is compared to 0
            // places.
            Assert.Equal(101, path.Nodes.Count);
            Assert.Equal(MsoTriState.msoFalse, path.Fill.Visible);
            float[] start = { path.Nodes[1].PointF().X, path.Nodes[1].PointF().Y };
            float[] middle = { path.Nodes[51].PointF().X, path.Nodes[51].PointF().Y };
            float[] end = { path.Nodes[101].PointF().X, path.Nodes[101].PointF().Y };
            Assert.Equal(0, start[0], 1);
            // Below the slide by half the height, which counts the 1 pt outline.
            Assert.Equal(565.5, start[1], 1);
            Assert.Equal(37.5, middle[0], 1);
            Assert.Equal(345, middle[1], 0);
            Assert.Equal(150, end[0], 1);
            Assert.Equal(125, end[1], 1);
        }
    

        [Fact]
        public void ShowFunctionAnimationPath_AxisThatDoesNotMove_StaysAtItsValue()
        {
            // A default fly-in keeps x at #ppt_x from start to end, so its step is 0.
            Shape shape = host.Rect(100, 100, 100, 50);
            Seq.AddEffect(shape, MsoAnimEffect.msoAnimEffectFly);
            host.Select(shape);
            Assert.Empty(Click("btnShowFunctionAnimationPath"));

            Shape path = host.Shapes[2];
            Assert.Equal(101, path.Nodes.Count);
            // Both ends sit at x 150, the shape's centre (100 + 100 / 2).
            Assert.Equal(150, path.Nodes[1].PointF().X, 1);
            Assert.Equal(150, path.Nodes[101].PointF().X, 1);
        }
    }
}

/*
 * Static helpers for PowerPoint animation built on the NetOffice wrappers. They copy one effect's
 * type, timing and behaviors onto another, and turn effects into endless loops by padding each
 * with filler property behaviors so all loops share one cycle length. They add Wipe effects whose
 * direction comes from line geometry, fly shapes in from the slide edge their position points to,
 * and build motion paths from a rotated template shape. They also stagger frame-by-frame image
 * effects, look up a shape's effects, and read a path's end point. The static app field is the
 * shared state that the UI entry points read to find the active window, selection, slide and page
 * size. The call chains are: EnSameEffect calls EnSameEffectTiming and EnSameBehavior, which calls
 * EnSameBehaviorType; EnAnimLoop calls EffAddPlaceHolder; WipeLine and WipeShape call
 * AddWipeByNode; FlyFromAllAround calls GetCornerIndex, then GetXY; GetShapeEffects calls
 * HasEffect.
 */
using MiriRen.Common;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using Office = NetOffice.OfficeApi;
using PowerPoint = NetOffice.PowerPointApi;
using NetOffice.OfficeApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace MiriRen.BLL
{
    /// <summary>
    /// Every member is static. The object-model collections used here (Behaviors, Nodes, Points,
    /// ShapeRange) are indexed from 1, so every loop over them starts at 1 or adds 1 to a 0-based
    /// counter.
    /// </summary>
    static class AnimMethod
    {

        /// <summary>
        /// Read once from Addin.app when the class is initialized, not on each call, so every
        /// method uses whatever application object Addin.app held at that moment.
        /// </summary>
        static PowerPoint.Application app = Addin.app;

        #region 动画相似内容转移
        /// <summary>
        /// Makes eff2 match eff1 in four steps: copy the effect type, timing and exit flag; copy
        /// the direction for directional types; delete eff2's behaviors; recreate eff1's behaviors
        /// on eff2 in the same order, copying each one's settings through EnSameBehavior.
        /// </summary>
        static public void EnSameEffect(PowerPoint.Effect eff1, PowerPoint.Effect eff2)
        {
            // The type is copied first so the direction and behavior steps below work on an effect
            // of the same kind as eff1.
            eff2.EffectType = eff1.EffectType;
            EnSameEffectTiming(eff1.Timing, eff2.Timing);
            // Setting Exit is wrapped because it can throw for some effect states; on failure eff2
            // keeps its own exit flag and the copy carries on.
            try
            {
                eff2.Exit = eff1.Exit;
            }
            catch (System.Exception)
            {
            }
            // Only the types in the first group copy EffectParameters.Direction. The types with an
            // empty break, and any type not listed, copy no effect parameters here.
            switch (eff1.EffectType)
            {
                case MsoAnimEffect.msoAnimEffectFly:
                case MsoAnimEffect.msoAnimEffectBlinds:
                case MsoAnimEffect.msoAnimEffectBox:
                case MsoAnimEffect.msoAnimEffectCheckerboard:
                case MsoAnimEffect.msoAnimEffectCircle:
                case MsoAnimEffect.msoAnimEffectDiamond:
                case MsoAnimEffect.msoAnimEffectPeek:
                case MsoAnimEffect.msoAnimEffectPlus:
                case MsoAnimEffect.msoAnimEffectRandomBars:
                case MsoAnimEffect.msoAnimEffectSplit:
                case MsoAnimEffect.msoAnimEffectStretch:
                case MsoAnimEffect.msoAnimEffectStrips:
                case MsoAnimEffect.msoAnimEffectSwivel:
                case MsoAnimEffect.msoAnimEffectWipe:
                case MsoAnimEffect.msoAnimEffectZoom:
                case MsoAnimEffect.msoAnimEffectFadedZoom:
                    {
                        eff2.EffectParameters.Direction = eff1.EffectParameters.Direction;
                        break;
                    }
                case MsoAnimEffect.msoAnimEffectCrawl:
                    break;
                case MsoAnimEffect.msoAnimEffectDissolve:
                    break;
                case MsoAnimEffect.msoAnimEffectFade:
                    break;
                case MsoAnimEffect.msoAnimEffectFlashOnce:
                    break;
                case MsoAnimEffect.msoAnimEffectSpiral:
                    break;
                case MsoAnimEffect.msoAnimEffectWedge:
                    break;
                case MsoAnimEffect.msoAnimEffectWheel:
                    break;
            }
            // Deletes from the last index down to 2 so that removing one behavior does not shift
            // an index still to be visited; behavior 1 is kept for now, so eff2 never has zero
            // behaviors during the rebuild.
            for (int i = eff2.Behaviors.Count; i >= 2; i--)
            {
                eff2.Behaviors[i].Delete();
            }
            PowerPoint.AnimationBehavior bhv1 = eff1.Behaviors[1];
            // The new behavior is appended after the old first one and the old one is deleted
            // next, so the copy of eff1's first behavior ends up at index 1. Example: eff1 has 3
            // behaviors and eff2 has 5; indices 5 to 2 are deleted, one behavior is added at index
            // 2, index 1 is deleted, and the loop below adds two more, leaving 3 in eff1's order.
            PowerPoint.AnimationBehavior bhv2 = eff2.Behaviors.Add(bhv1.Type);
            eff2.Behaviors[1].Delete();
            EnSameBehavior(bhv1, bhv2);
            // Later behaviors are appended in order, so eff2.Behaviors[i] lines up with
            // eff1.Behaviors[i] for every i.
            for (int i = 2; i <= eff1.Behaviors.Count; i++)
            {
                bhv1 = eff1.Behaviors[i];
                bhv2 = eff2.Behaviors.Add(bhv1.Type);
                EnSameBehavior(bhv1, bhv2);
            }
        }

        /// <summary>
        /// Copies effect-level timing from timing1 onto timing2. The trigger type is written first
        /// because the bookmark and trigger shape are copied only for the trigger types they belong
        /// to.
        /// </summary>
        static public void EnSameEffectTiming(PowerPoint.Timing timing1, PowerPoint.Timing timing2)
        {
            timing2.TriggerType = timing1.TriggerType;
            // TriggerBookmark is copied only for a media-bookmark trigger and TriggerShape only
            // for a shape-click trigger; for any other trigger type neither is touched.
            if (timing1.TriggerType == PowerPoint.Enums.MsoAnimTriggerType.msoAnimTriggerOnMediaBookmark)
            {
                timing2.TriggerBookmark = timing1.TriggerBookmark;
            }
            else if (timing1.TriggerType == PowerPoint.Enums.MsoAnimTriggerType.msoAnimTriggerOnShapeClick)
            {
                timing2.TriggerShape = timing1.TriggerShape;
            }
            timing2.TriggerDelayTime = timing1.TriggerDelayTime;
            timing2.Duration = timing1.Duration;
            timing2.Speed = timing1.Speed;
            // Accelerate is copied only when smooth start is on. When it is off, timing2's
            // SmoothStart is forced false and its Accelerate value is left as it was. The
            // SmoothEnd/Decelerate and BounceEnd/BounceEndIntensity pairs below follow the same
            // rule.
            if (timing1.SmoothStart == MsoTriState.msoTrue)
            {
                timing2.SmoothStart = MsoTriState.msoTrue;
                timing2.Accelerate = timing1.Accelerate;
            }
            else
                timing2.SmoothStart = MsoTriState.msoFalse;
            if (timing1.SmoothEnd == MsoTriState.msoTrue)
            {
                timing2.SmoothEnd = MsoTriState.msoTrue;
                timing2.Decelerate = timing1.Decelerate;
            }
            else
                timing2.SmoothEnd = MsoTriState.msoFalse;
            if (timing1.BounceEnd == MsoTriState.msoTrue)
            {
                timing2.BounceEnd = MsoTriState.msoTrue;
                timing2.BounceEndIntensity = timing1.BounceEndIntensity;
            }
            else
                timing2.BounceEnd = MsoTriState.msoFalse;
            timing2.AutoReverse = timing1.AutoReverse;

            // A negative repeat count is written as 9999, the same value EnAnimLoop uses for
            // looping effects. For example, -1 becomes 9999 and 3 stays 3.
            timing2.RepeatCount = timing1.RepeatCount < 0 ? 9999 : timing1.RepeatCount;
            timing2.RepeatDuration = timing1.RepeatDuration;
            timing2.Restart = timing1.Restart;
            timing2.RewindAtEnd = timing1.RewindAtEnd;

        }


        /// <summary>
        /// Copies one behavior onto another: first the type-specific content through
        /// EnSameBehaviorType, then the delay, duration, smoothing, bounce and auto-reverse timing,
        /// then Accumulate and Additive. Both EnSameEffect and the repeat unrolling in EnAnimLoop
        /// rely on it.
        /// </summary>
        static public void EnSameBehavior(PowerPoint.AnimationBehavior bhv1, PowerPoint.AnimationBehavior bhv2)
        {
            EnSameBehaviorType(bhv1, bhv2);
            bhv2.Timing.TriggerDelayTime = bhv1.Timing.TriggerDelayTime;
            bhv2.Timing.Duration = bhv1.Timing.Duration;
            if (bhv1.Timing.SmoothStart == MsoTriState.msoTrue)
            {
                bhv2.Timing.SmoothStart = MsoTriState.msoTrue;
                bhv2.Timing.Accelerate = bhv1.Timing.Accelerate;
            }
            else
                bhv2.Timing.SmoothStart = MsoTriState.msoFalse;
            if (bhv1.Timing.SmoothEnd == MsoTriState.msoTrue)
            {
                bhv2.Timing.SmoothEnd = MsoTriState.msoTrue;
                bhv2.Timing.Decelerate = bhv1.Timing.Decelerate;
            }
            else
                bhv2.Timing.SmoothEnd = MsoTriState.msoFalse;
            if (bhv1.Timing.BounceEnd == MsoTriState.msoTrue)
            {
                bhv2.Timing.BounceEnd = MsoTriState.msoTrue;
                bhv2.Timing.BounceEndIntensity = bhv1.Timing.BounceEndIntensity;
            }
            else
                bhv2.Timing.BounceEnd = MsoTriState.msoFalse;
            // AutoReverse is normalized: only msoTrue is kept as true, and any other tri-state
            // value is written as msoFalse.
            if (bhv1.Timing.AutoReverse == MsoTriState.msoTrue)
            {
                bhv2.Timing.AutoReverse = MsoTriState.msoTrue;
            }
            else
                bhv2.Timing.AutoReverse = MsoTriState.msoFalse;
            bhv2.Accumulate = bhv1.Accumulate;
            bhv2.Additive = bhv1.Additive;

        }


        /// <summary>
        /// Like EnSameBehavior, but the copy is shifted later by delayTime and smoothing is only
        /// ever switched on, never off. Bounce and auto-reverse are not touched. Example: delayTime
        /// 2 and a source delay of 0.5 give a target delay of 2.5.
        /// </summary>
        static public void EnSameAppendBehavior(PowerPoint.AnimationBehavior bhv1, PowerPoint.AnimationBehavior bhv2, float delayTime)
        {
            EnSameBehaviorType(bhv1, bhv2);
            bhv2.Timing.TriggerDelayTime = delayTime + bhv1.Timing.TriggerDelayTime;
            bhv2.Timing.Duration = bhv1.Timing.Duration;
            if (bhv1.Timing.SmoothStart == MsoTriState.msoTrue)
            {
                bhv2.Timing.SmoothStart = MsoTriState.msoTrue;
                bhv2.Timing.Accelerate = bhv1.Timing.Accelerate;
            }
            if (bhv1.Timing.SmoothEnd == MsoTriState.msoTrue)
            {
                bhv2.Timing.SmoothEnd = MsoTriState.msoTrue;
                bhv2.Timing.Decelerate = bhv1.Timing.Decelerate;
            }

            bhv2.Accumulate = bhv1.Accumulate;
            bhv2.Additive = bhv1.Additive;

        }

        /// <summary>
        /// Sets bhv2's type to bhv1's, then switches on the integer value of that type to copy the
        /// matching sub-object (motion, color, scale, rotation, property, command, filter or set).
        /// </summary>
        static private void EnSameBehaviorType(PowerPoint.AnimationBehavior bhv1, PowerPoint.AnimationBehavior bhv2)
        {
            bhv2.Type = bhv1.Type;
            switch ((int)bhv1.Type)
            {
                // For these values, and for any value not listed, only the type assignment above
                // is carried over.
                case -2:
                case -1:
                case 0:
                    break;
                case 1://motion路径动作
                    {
                        // Start, end, relative offset and path string are all copied, whichever of
                        // them the source actually uses.
                        bhv2.MotionEffect.FromX = bhv1.MotionEffect.FromX;
                        bhv2.MotionEffect.FromY = bhv1.MotionEffect.FromY;
                        bhv2.MotionEffect.ToX = bhv1.MotionEffect.ToX;
                        bhv2.MotionEffect.ToY = bhv1.MotionEffect.ToY;
                        bhv2.MotionEffect.ByX = bhv1.MotionEffect.ByX;
                        bhv2.MotionEffect.ByY = bhv1.MotionEffect.ByY;
                        bhv2.MotionEffect.Path = bhv1.MotionEffect.Path;
                        break;
                    }
                case 2://color变化动作
                    {
                        // From, To and By each copy the same five color fields, so a color
                        // animation given in any of the three forms comes across.
                        bhv2.ColorEffect.From.RGB = bhv1.ColorEffect.From.RGB;
                        bhv2.ColorEffect.From.Brightness = bhv1.ColorEffect.From.Brightness;
                        bhv2.ColorEffect.From.ObjectThemeColor = bhv1.ColorEffect.From.ObjectThemeColor;
                        bhv2.ColorEffect.From.SchemeColor = bhv1.ColorEffect.From.SchemeColor;
                        bhv2.ColorEffect.From.TintAndShade = bhv1.ColorEffect.From.TintAndShade;

                        bhv2.ColorEffect.To.RGB = bhv1.ColorEffect.To.RGB;
                        bhv2.ColorEffect.To.Brightness = bhv1.ColorEffect.To.Brightness;
                        bhv2.ColorEffect.To.ObjectThemeColor = bhv1.ColorEffect.To.ObjectThemeColor;
                        bhv2.ColorEffect.To.SchemeColor = bhv1.ColorEffect.To.SchemeColor;
                        bhv2.ColorEffect.To.TintAndShade = bhv1.ColorEffect.To.TintAndShade;

                        bhv2.ColorEffect.By.RGB = bhv1.ColorEffect.By.RGB;
                        bhv2.ColorEffect.By.Brightness = bhv1.ColorEffect.By.Brightness;
                        bhv2.ColorEffect.By.ObjectThemeColor = bhv1.ColorEffect.By.ObjectThemeColor;
                        bhv2.ColorEffect.By.SchemeColor = bhv1.ColorEffect.By.SchemeColor;
                        bhv2.ColorEffect.By.TintAndShade = bhv1.ColorEffect.By.TintAndShade;
                        break;
                    }
                case 3://scale放缩动作
                    {
                        // A nonzero ByX means the source scales by a relative amount, so only ByX
                        // is copied; otherwise the absolute FromX/ToX pair is copied. Example: ByX
                        // 150 copies only 150; ByX 0 copies FromX and ToX. The Y axis below is
                        // decided on its own, so the two axes can use different forms.
                        if (bhv1.ScaleEffect.ByX != 0)
                        {
                            bhv2.ScaleEffect.ByX = bhv1.ScaleEffect.ByX;
                        }
                        else
                        {
                            bhv2.ScaleEffect.FromX = bhv1.ScaleEffect.FromX;
                            bhv2.ScaleEffect.ToX = bhv1.ScaleEffect.ToX;
                        }
                        if (bhv1.ScaleEffect.ByY != 0)
                        {
                            bhv2.ScaleEffect.ByY = bhv1.ScaleEffect.ByY;
                        }
                        else
                        {
                            bhv2.ScaleEffect.FromY = bhv1.ScaleEffect.FromY;
                            bhv2.ScaleEffect.ToY = bhv1.ScaleEffect.ToY;
                        }
                        break;
                    }
                case 4://旋转动作
                    {
                        // Same rule as scaling: a nonzero By is copied alone, otherwise From and
                        // To are copied.
                        if (bhv1.RotationEffect.By != 0)
                        {
                            bhv2.RotationEffect.By = bhv1.RotationEffect.By;
                        }
                        else
                        {
                            bhv2.RotationEffect.From = bhv1.RotationEffect.From;
                            bhv2.RotationEffect.To = bhv1.RotationEffect.To;
                        }
                        break;
                    }
                case 5://property属性改变动作
                    {
                        // When the source names no property (0), none of its property data is
                        // copied; the target's type is switched to Set and then back to Property,
                        // and nothing else is assigned.
                        if (bhv1.PropertyEffect.Property == 0)
                        {
                            bhv2.Type = PowerPoint.Enums.MsoAnimType.msoAnimTypeSet;
                            bhv2.Type = PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty;
                        }
                        else
                        {
                            bhv2.PropertyEffect.Property = bhv1.PropertyEffect.Property;
                            bhv2.PropertyEffect.From = bhv1.PropertyEffect.From;
                            bhv2.PropertyEffect.To = bhv1.PropertyEffect.To;
                            // Keyframe points are copied by position, and points are added to the
                            // target until it has at least as many as the source. Example: a
                            // source with 3 points and a target with 1 gets 2 added. Target points
                            // beyond the source count are left in place.
                            for (int k = 1; k <= bhv1.PropertyEffect.Points.Count; k++)
                            {
                                if (bhv2.PropertyEffect.Points.Count < k)
                                {
                                    bhv2.PropertyEffect.Points.Add();
                                }
                                bhv2.PropertyEffect.Points[k].Time = bhv1.PropertyEffect.Points[k].Time;
                                bhv2.PropertyEffect.Points[k].Value = bhv1.PropertyEffect.Points[k].Value;
                                bhv2.PropertyEffect.Points[k].Formula = bhv1.PropertyEffect.Points[k].Formula;
                            }
                        }
                        break;
                    }
                case 6://command命令动作
                    {
                        // The bookmark, command text and command type are copied together, so the
                        // target runs the same command as the source.
                        bhv2.CommandEffect.bookmark = bhv1.CommandEffect.bookmark;
                        bhv2.CommandEffect.Command = bhv1.CommandEffect.Command;
                        bhv2.CommandEffect.Type = bhv1.CommandEffect.Type;
                        break;
                    }
                case 7://动态遮罩格式转变动作
                    {
                        // Type and Subtype are copied together inside the try; if either throws,
                        // the copy carries on and Reveal is still copied below.
                        try
                        {
                            bhv2.FilterEffect.Type = bhv1.FilterEffect.Type;
                            bhv2.FilterEffect.Subtype = bhv1.FilterEffect.Subtype;
                        }
                        catch
                        {
                        }
                        bhv2.FilterEffect.Reveal = bhv1.FilterEffect.Reveal;
                        break;
                    }
                case 8://set形状状态设置动作
                    {
                        // Mirrors the property case: with a property set, the property and target
                        // value are copied; with property 0, the type is switched to Property and
                        // back to Set and nothing else is copied.
                        if (bhv1.SetEffect.Property != 0)
                        {
                            bhv2.SetEffect.Property = bhv1.SetEffect.Property;
                            bhv2.SetEffect.To = bhv1.SetEffect.To;
                        }
                        else//property = 0
                        {
                            bhv2.Type = PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty;
                            bhv2.Type = PowerPoint.Enums.MsoAnimType.msoAnimTypeSet;
                        }
                        break;
                    }
            }
        }

        #endregion

        #region All_Shapes动画循环

        /// <summary>
        /// 多个动画的参数处理
        /// </summary>
        /// <param name="listEff">添加的动画list</param>
        static public void EnAnimLoop(List<PowerPoint.Effect> listEff)
        {
            // Each row of dat holds one effect's start delay and its length. The length is doubled
            // when the effect auto-reverses, because playing back doubles the time it takes.
            // Example: delay 1, duration 2 with AutoReverse gives the row [1, 4].
            int Count = listEff.Count;
            float[,] dat = new float[Count, 2];
            float forTime, dur, minTime, allTime;
            for (int i = 0; i < Count; i++)//把触发时间和持续时间储存到数组dat中
            {
                forTime = listEff[i].Timing.TriggerDelayTime;
                dur = listEff[i].Timing.Duration;
                if (listEff[i].Timing.AutoReverse == MsoTriState.msoTrue)
                    dur *= 2;
                dat[i, 0] = forTime;
                dat[i, 1] = dur;
            }
            for (int i = 0; i < Count; i++)//循环替换每个效果
            {
                PowerPoint.Effect eff = listEff[i];
                bool isAutoReverse = eff.Timing.AutoReverse == MsoTriState.msoTrue;
                int behaviorCount = eff.Behaviors.Count;
                int repCount = eff.Timing.RepeatCount;
                // Auto-reverse is moved from the effect to each of its behaviors. Behaviors that
                // refuse the setting are skipped. The doubled length is already stored in dat, so
                // turning the effect flag off does not change the cycle computed below.
                if (isAutoReverse)
                {
                    eff.Timing.AutoReverse = MsoTriState.msoFalse;
                    foreach (PowerPoint.AnimationBehavior behavior in eff.Behaviors)
                    {
                        try
                        {
                            behavior.Timing.AutoReverse = MsoTriState.msoTrue;
                        }
                        catch
                        { }
                    }
                }
                // Repeats are unrolled into copies of the original behaviors, each shifted by one
                // cycle. For example, a length of 2 with 3 repeats adds copies starting at 2 and 4
                // after the originals. behaviorCount is taken before the loop, so the copies themselves
                // are never copied again.
                if (repCount > 1)
                {
                    // The row's length is multiplied by the repeat count so it covers the whole
                    // unrolled run. Example: a 2 s cycle with 3 repeats becomes 6, and dat[i, 1] /
                    // repCount below recovers the 2 s step. A repeat count of 1 or less leaves
                    // both the row and the behaviors unchanged.
                    dat[i, 1] *= repCount;
                    for (int k = 2; k <= repCount; k++)
                    {
                        for (int l = 1; l <= behaviorCount; l++)
                        {
                            PowerPoint.AnimationBehavior behavior1 = eff.Behaviors[l];
                            PowerPoint.AnimationBehavior behavior2 = eff.Behaviors.Add(behavior1.Type);
                            EnSameBehavior(behavior1, behavior2);
                            // This delay replaces the one EnSameBehavior just copied: the original
                            // behavior's delay plus (k − 1) cycles. Example: a behavior starting
                            // at 0.5 in a 2 s cycle gets copies starting at 2.5 and 4.5.
                            behavior2.Timing.TriggerDelayTime = (dat[i, 1] / repCount) * (k - 1) + behavior1.Timing.TriggerDelayTime;
                        }
                    }
                }
            }

            // minTime is the earliest start among all effects and becomes the shared start of
            // every loop. The list must not be empty, because dat[0, 0] would throw
            // IndexOutOfRangeException on a zero-row array.
            minTime = dat[0, 0];//查找最小生效时间
            for (int j = 1; j < Count; j++)
            {
                if (dat[j, 0] < minTime)
                {
                    minTime = dat[j, 0];
                }
            }



            // allTime is the latest end (start + length) among all rows. Example: rows [1, 4] and
            // [0, 3] give minTime 0 and allTime 5, so every loop is padded out to 5 s.
            allTime = dat[0, 0] + dat[0, 1];//查找总时间
            for (int j = 1; j < Count; j++)
            {
                if (allTime < (dat[j, 0] + dat[j, 1]))
                {
                    allTime = dat[j, 0] + dat[j, 1];
                }
            }

            // Each effect gets a leading gap equal to its delay minus minTime, and a trailing gap
            // equal to allTime minus its delay minus its current Duration. Example: delay 1,
            // Duration 2, minTime 0 and allTime 5 give fore 1 and back 2, and 1 + 2 + 2 equals the
            // shared 5 s span. Every effect then starts at minTime and repeats 9999 times, so the
            // loops stay in step.
            foreach (PowerPoint.Effect eff in listEff)
            {
                float foreTime = eff.Timing.TriggerDelayTime - minTime;
                forTime = eff.Timing.TriggerDelayTime;
                dur = eff.Timing.Duration;
                float backTime = allTime - (forTime + dur);
                EffAddPlaceHolder(eff, foreTime, backTime);
                eff.Timing.TriggerDelayTime = minTime;
                eff.Timing.RepeatCount = 9999;
            }
        }

        /// <summary>
        /// 向动画添加占位符效果
        /// </summary>
        /// <param name="eff">动画</param>
        /// <param name="foreTime">动画的触发时间</param>
        /// <param name="backTime">一个循环周期的总时间，最大总时间</param>
        static private void EffAddPlaceHolder(PowerPoint.Effect eff, float foreTime, float backTime)
        {
            // Effect-level easing is moved onto the motion behaviors. It is rescaled by Duration
            // over the padded total so it keeps the same span of the effect's own motion. Example:
            // Accelerate 0.5, Duration 2, fore 1, back 1 gives 0.5 × 2 / 4 = 0.25. Only motion
            // behaviors receive it, and the effect's own values are then zeroed.
            float TriggerDelayTime = eff.Timing.TriggerDelayTime;
            float Duration = eff.Timing.Duration;
            bool isSmooth = eff.Timing.Accelerate != 0 || eff.Timing.Decelerate != 0;
            if (isSmooth)
            {
                float accelerate = eff.Timing.Accelerate * eff.Timing.Duration / (foreTime + eff.Timing.Duration + backTime);
                float decelerate = eff.Timing.Decelerate * eff.Timing.Duration / (foreTime + eff.Timing.Duration + backTime);
                foreach (PowerPoint.AnimationBehavior behavior in eff.Behaviors)
                {
                    bool isMotion = behavior.Type == PowerPoint.Enums.MsoAnimType.msoAnimTypeMotion;
                    if (isMotion)
                    {
                        behavior.Timing.Accelerate = accelerate;
                        behavior.Timing.Decelerate = decelerate;
                    }
                }
                eff.Timing.Accelerate = 0;
                eff.Timing.Decelerate = 0;
            }
            // count is taken before the filler behaviors are added, so the shift loop at the end
            // moves only the original behaviors.
            int count = eff.Behaviors.Count;
            float[,] dat = new float[eff.Behaviors.Count, 2];
            for (int i = 0; i < eff.Behaviors.Count; i++)//把触发时间和持续时间储存到数组dat中
            {
                dat[i, 0] = eff.Behaviors[i + 1].Timing.TriggerDelayTime;
                dat[i, 1] = eff.Behaviors[i + 1].Timing.Duration;
            }
            // The two Property behaviors get no property and act as timed fillers around the real
            // ones. The fore filler spans 0 to foreTime and the back filler starts at foreTime +
            // Duration and lasts backTime. Example: fore 1, Duration 2, back 2 gives the fore
            // filler at 0–1, the originals shifted to start at 1, and the back filler at 3–5.
            PowerPoint.AnimationBehavior foreAnim = eff.Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty);
            PowerPoint.AnimationBehavior backAnim = eff.Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty);

            foreAnim.Timing.TriggerDelayTime = 0;
            foreAnim.Timing.Duration = foreTime;
            backAnim.Timing.TriggerDelayTime = foreTime + Duration;
            backAnim.Timing.Duration = backTime;

            for (int i = 1; i <= count; i++)
            {
                // The originals are pushed later by foreTime because the caller then resets the
                // effect's own delay to the shared minTime; the gap that the effect's delay used
                // to give is now inside the effect.
                eff.Behaviors[i].Timing.TriggerDelayTime += foreTime;
            }
        }

        /// <summary>
        /// 单个动画的参数处理
        /// </summary>
        /// <param name="listEff"></param>
        /// <param name="cyclyTime"></param>
        static public void EnAnimLoop(List<PowerPoint.Effect> listEff, float cyclyTime)
        {
            // Pads each effect to a fixed cycle of cyclyTime seconds instead of one computed from
            // the whole group. Effect delays are left as they are, and only a trailing filler is
            // added.
            int n = listEff.Count;
            float[,] dat = new float[n, 2];
            float maxTime;
            for (int i = 0; i < n; i++)//把触发时间和持续时间储存到数组dat中
            {
                dat[i, 0] = listEff[i].Timing.TriggerDelayTime;
                dat[i, 1] = listEff[i].Timing.Duration;
            }

            maxTime = dat[0, 1];//查找最长的持续时间
            for (int j = 1; j < n; j++)
            {
                if (dat[j, 1] > maxTime)
                {
                    maxTime = dat[j, 1];
                }
            }

            foreach (PowerPoint.Effect eff in listEff)
            {
                // The trailing filler fills whatever the effect's Duration leaves of the cycle.
                // Example: cyclyTime 4 and Duration 1.5 give a 2.5 s back filler; the effect then
                // repeats 9999 times.
                float backTime = cyclyTime - eff.Timing.Duration;
                EffAddPlaceHolder(eff, backTime);
                eff.Timing.RepeatCount = 9999;
            }
        }

        /// <summary>
        /// 向动画添加占位符效果
        /// </summary>
        /// <param name="eff">动画</param>
        /// <param name="backTime">一个循环周期的总时间，最大总时间</param>
        private static void EffAddPlaceHolder(PowerPoint.Effect eff, float backTime)
        {
            // Same as the three-argument overload with no leading gap. Easing is rescaled by
            // Duration / (Duration + backTime), the original behaviors are not shifted, and a
            // single filler starts at Duration and lasts backTime.
            float TriggerDelayTime = eff.Timing.TriggerDelayTime;
            float Duration = eff.Timing.Duration;
            bool isSmooth = eff.Timing.Accelerate != 0 || eff.Timing.Decelerate != 0;
            if (isSmooth)
            {
                float accelerate = eff.Timing.Accelerate * eff.Timing.Duration / (eff.Timing.Duration + backTime);
                float decelerate = eff.Timing.Decelerate * eff.Timing.Duration / (eff.Timing.Duration + backTime);
                foreach (PowerPoint.AnimationBehavior behavior in eff.Behaviors)
                {
                    bool isMotion = behavior.Type == PowerPoint.Enums.MsoAnimType.msoAnimTypeMotion;
                    if (isMotion)
                    {
                        behavior.Timing.Accelerate = accelerate;
                        behavior.Timing.Decelerate = decelerate;
                    }
                }
                eff.Timing.Accelerate = 0;
                eff.Timing.Decelerate = 0;
            }
            int count = eff.Behaviors.Count;
            float[,] dat = new float[eff.Behaviors.Count, 2];
            for (int i = 0; i < eff.Behaviors.Count; i++)//把触发时间和持续时间储存到数组dat中
            {
                dat[i, 0] = eff.Behaviors[i + 1].Timing.TriggerDelayTime;
                dat[i, 1] = eff.Behaviors[i + 1].Timing.Duration;
            }
            PowerPoint.AnimationBehavior backAnim = eff.Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty);

            backAnim.Timing.TriggerDelayTime = Duration;
            backAnim.Timing.Duration = backTime;

        }

        #endregion

        #region 动画转换
        static public void ConvertTriggerType(List<PowerPoint.Effect> listEff)
        {
        }
        #endregion

        #region 添加WipeDown动画
        /// <summary>
        /// Adds chained Wipe effects along the selected lines. A shape that is already a single
        /// segment is animated as it is. Any other shape is split into segments by
        /// MyMethod.GetLinesFromShapeline, and the original is renamed and hidden. Each segment
        /// gets a Wipe whose delay and duration come from its length. Hidden shapes in the
        /// selection are then deleted and the segments are selected.
        /// </summary>
        public static void WipeLine(bool exit)
        {
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null) return;
            PowerPoint.Sequence seq = slide.TimeLine.MainSequence;
            float delaytime = 0;
            float duration = 0;
            double linelen = 0;

            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel == null) return;
            List<Shape> vecSh = sel.SelectionVecShapeRange(true, true, true);

            List<Shape> linelist = new List<Shape>();
            if (vecSh != null && vecSh.Count != 0)
            {
                for (int i = 0; i < vecSh.Count; i++)
                {
                    PowerPoint.Shape sh = vecSh[i];
                    List<Shape> vecTempShp = new List<Shape>();

                    // Shapes that IsOneSegment accepts are wiped directly; everything else is
                    // replaced by its segments.
                    if (IsOneSegment(sh))
                    {
                        vecTempShp.Add(sh);
                        linelist.Add(sh);
                    }
                    else
                    {
                        vecTempShp = MyMethod.GetLinesFromShapeline(slide, sh);
                        linelist.AddRange(vecTempShp);

                        String strName = sh.Name;
                        // The suffix and hidden state mark the original as a backup. The deletion
                        // pass further down removes every shape in vecSh whose Visible is
                        // msoFalse, so it relies on the visibility flag alone.
                        sh.Name = strName + " (分段擦除 备份)";
                        sh.Visible = MsoTriState.msoFalse;
                    }

                    //添加wipe动画

                    if (vecTempShp != null && vecTempShp.Count != 0)
                    {
                        for (int j = 0; j < vecTempShp.Count; j++)
                        {
                            PowerPoint.Effect eff = AnimMethod.AddWipeByNode(seq, vecTempShp[j], exit);
                            eff.Timing.TriggerDelayTime = delaytime;

                            // Duration is the segment length divided by 100, and the next segment
                            // starts after 87.5 % of it, so consecutive wipes overlap slightly.
                            // Example: lengths 200 and 80 give durations 2 and 0.8 and start times
                            // 0 and 1.75. delaytime is not reset between shapes, so all segments
                            // of all selected shapes form one chain.
                            linelen = vecTempShp[j].Line.Length();
                            duration = (float)linelen / 100;
                            eff.Timing.Duration = duration;
                            delaytime = (float)(delaytime + duration * 0.875);
                        }
                    }
                }
                //删除备份形状
                for (int i = vecSh.Count - 1; i >= 0; i--)
                {
                    // Walks backwards so that deleting does not disturb the indices still to be
                    // checked.
                    if (vecSh[i].Visible == MsoTriState.msoFalse)
                        vecSh[i].Delete();
                }

                //选择线
                PpExtensions.Select2(linelist, MsoTriState.msoTrue);
            }
        }

        /// <summary>
        /// Returns true for a straight line shape, or for a freeform that is exactly one segment:
        /// two nodes with a straight second segment, or four nodes whose second node starts a
        /// curve. A curve segment spans nodes 2 to 4.
        /// </summary>
        public static bool IsOneSegment(PowerPoint.Shape shape)
        {
            if (shape.Type == MsoShapeType.msoLine)
            {
                return true;
            }
            if (shape.Type == MsoShapeType.msoFreeform && ((shape.Nodes.Count == 2 && shape.Nodes[2].SegmentType == MsoSegmentType.msoSegmentLine) || (shape.Nodes.Count == 4 && shape.Nodes[2].SegmentType == MsoSegmentType.msoSegmentCurve)))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region WipeByArbit

        /// <summary>
        /// Adds one Wipe per selected shape with a random start delay drawn from [delaytime1,
        /// delaytime2) and a random duration from [duration1, duration2), both in millisecond
        /// steps.
        /// </summary>
        public static void WipeShape(bool exit)
        {
            float delaytime1 = 0;
            float delaytime2 = 1;
            float duration1 = 1;
            float duration2 = 2;
            // Random.Next(min, max) throws ArgumentOutOfRangeException when min exceeds max, and
            // this check rejects such ranges before any effect is added.
            if (delaytime1 > delaytime2 || duration1 > duration2)
            {
                MessageBox.Show("请设置正确的时间参数");
                return;
            }

            Random random = new Random();

            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PowerPoint.Enums.PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择对象");
                return;
            }

            List<Shape> shapeList = new List<Shape>();
            PowerPoint.ShapeRange shapeRange = sel.ShapeRange;

            // When the selection is inside a group, the child range is used so each member shape
            // gets its own effect.
            if (sel.HasChildShapeRange)
                shapeRange = sel.ChildShapeRange;

            foreach (PowerPoint.Shape sh in shapeRange)
            {
                shapeList.Add(sh);
            }


            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null) return;
            PowerPoint.Sequence mainseq = slide.TimeLine.MainSequence;

            for (int i = 0; i < shapeList.Count; i++)
            {
                PowerPoint.Shape sh = shapeList[i];
                PowerPoint.Effect eff = AnimMethod.AddWipeByNode(mainseq, sh, exit);
                int it1 = (int)(delaytime1 * 1000);
                int it2 = (int)(delaytime2 * 1000);
                // Both bounds are turned into whole milliseconds and the upper bound is exclusive.
                // Example: it = 437 gives a delay of 0.437 s, and durations fall between 1.000 and
                // 1.999 s.
                int it = random.Next(it1, it2);
                float delaytime = (float)(it * 1.0 / 1000);
                eff.Timing.TriggerDelayTime = delaytime;
                it1 = (int)(duration1 * 1000);
                it2 = (int)(duration2 * 1000);
                it = random.Next(it1, it2);
                float duration = (float)(it * 1.0 / 1000);
                eff.Timing.Duration = duration;
            }
            MessageBox.Show("完成");
        }

        #endregion

        #region addWipeByNode
        /// <summary>
        /// 按照指引线添加wipe动画
        /// </summary>
        /// <param name="seq">mainSequence对象</param>
        /// <param name="shape">矢量模式的形状</param> 
        public static PowerPoint.Effect AddWipeByNode(PowerPoint.Sequence seq, PowerPoint.Shape shape, bool exit)
        {
            // Appends a Wipe to the sequence (index -1) that plays with the previous effect and
            // has no text-level build. Its direction is then chosen from the shape's geometry: a
            // single-segment line or freeform is wiped along its own direction, and anything else
            // by its bounding box.
            MsoAnimateByLevel by = MsoAnimateByLevel.msoAnimateLevelNone;
            MsoAnimTriggerType trig = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
            MsoAnimDirection dirUp = MsoAnimDirection.msoAnimDirectionUp;
            MsoAnimDirection dirDown = MsoAnimDirection.msoAnimDirectionDown;
            MsoAnimDirection dirLeft = MsoAnimDirection.msoAnimDirectionLeft;
            MsoAnimDirection dirRight = MsoAnimDirection.msoAnimDirectionRight;
            PowerPoint.Effect eff = seq.AddEffect(shape, MsoAnimEffect.msoAnimEffectWipe, by, trig, -1);
            if (exit) eff.Exit = MsoTriState.msoTrue;

            // iCount counts segments from the second node on and stops once it passes 2. A curve
            // segment jumps i ahead by 2 so its control nodes are not counted. Example: four nodes
            // forming one curve go i = 2 → iCount 2, i becomes 4, then 5, and the loop ends, so
            // the result is one segment. With one more node after that curve, i = 5 makes iCount 3
            // and counts as multi-segment.
            int iCount = 1;
            if (shape.Type == MsoShapeType.msoFreeform)
            {
                for (int i = 2; i <= shape.Nodes.Count; i++)
                {
                    iCount++;
                    if (iCount > 2) break;//只能是一条线，折现也为1

                    //表示复合两端线条开始位置的点索引
                    try
                    {
                        if (shape.Nodes[i].SegmentType == MsoSegmentType.msoSegmentCurve)//noDrawing该类型没有点集合
                        {
                            i = i + 2;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // Shapes that are neither lines nor freeforms, and freeforms with more than one
            // segment, get a direction from their bounding box alone: Up when taller than wide,
            // otherwise Left.
            if (!(shape.Type == MsoShapeType.msoFreeform || shape.Type == MsoShapeType.msoLine) || (shape.Type == MsoShapeType.msoFreeform && iCount > 2))
            {
                eff.EffectParameters.Direction = shape.Width < shape.Height ? dirUp : dirLeft;
            }
            else if (shape.Type == MsoShapeType.msoLine || (shape.Type == MsoShapeType.msoFreeform && iCount == 2))
            {
                float beginX = 0;//线起始结尾点
                float beginY = 0;
                float endX = 0;
                float endY = 0;
                // Endpoints come from GetMsoLinePoints for a straight line; row 0 is taken as the
                // start and row 1 as the end. For a freeform, node 1 is the start, and the end is
                // node 2 for a straight segment or node 4 for a curve; if reading it throws, the
                // end falls back to (0, 0).
                if (shape.Type == MsoShapeType.msoLine)
                {
                    float[,] lne = shape.GetMsoLinePoints();
                    beginX = lne[0, 0];
                    beginY = lne[0, 1];
                    endX = lne[1, 0];
                    endY = lne[1, 1];
                }
                else
                {
                    shape.Nodes[1].PointF(ref beginX, ref beginY);
                    try
                    {
                        if (shape.Nodes[2].SegmentType == MsoSegmentType.msoSegmentLine)
                        {
                            shape.Nodes[2].PointF(ref endX, ref endY);
                        }
                        else
                        {
                            shape.Nodes[4].PointF(ref endX, ref endY);
                        }
                    }
                    catch
                    {
                        endX = 0;
                        endY = 0;
                    }
                }
                // The larger side picks the axis, and the order of the endpoints picks the sense.
                // Example: begin (10, 10) and end (10, 200) on a tall shape give endY > beginY, so
                // Up; a wide shape whose end lies to the right of its start gets Left.
                if (shape.Width < shape.Height)
                {
                    eff.EffectParameters.Direction = endY > beginY ? dirUp : dirDown;
                }
                else
                {
                    eff.EffectParameters.Direction = endX > beginX ? dirLeft : dirRight;
                }
            }
            return eff;
        }// End of AddWipeByNode

        #endregion //AddWipeByNode

        #region 从四周飞入
        /// <summary>
        /// 从四周飞入
        /// </summary>
        /// <param name="has3D">3D效果</param>
        public static void FlyFromAllAround(bool has3D)
        {
            // Gives each selected shape a Fly entrance that plays with the previous effect and
            // lasts 1 s. has3D adds a width animation and a full turn to each. Each shape's center
            // is then compared with the center of the box around all selected shapes: a shape at
            // the exact center zooms, one on an axis flies straight in, and any other flies in
            // from the slide edge or corner its direction points to.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PowerPoint.Enums.PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择要添加飞入动画的对象");
                return;
            }

            List<Shape> shapeList = new List<Shape>();
            PowerPoint.ShapeRange shapeRange = sel.ShapeRange;

            if (sel.HasChildShapeRange)
                shapeRange = sel.ChildShapeRange;

            foreach (PowerPoint.Shape sh in shapeRange)
            {
                shapeList.Add(sh);
            }
            List<PowerPoint.Effect> effList = new List<PowerPoint.Effect>();
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null) return;
            PowerPoint.Sequence mainseq = slide.TimeLine.MainSequence;

            //添加动画
            for (int i = 0; i < shapeList.Count; i++)
            {
                PowerPoint.Effect eff = mainseq.AddEffect(shapeList[i], PowerPoint.Enums.MsoAnimEffect.msoAnimEffectFly);
                if (has3D)
                {
                    // The width keyframes run from point 1 at time 0 to point 2 at time 1, and the
                    // first point carries a formula in #ppt_w, so the width follows that formula
                    // while the shape flies.
                    PowerPoint.AnimationBehavior behavior1 = eff.Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeProperty);
                    behavior1.PropertyEffect.Property = PowerPoint.Enums.MsoAnimProperty.msoAnimWidth;
                    behavior1.PropertyEffect.Points.Add();
                    behavior1.PropertyEffect.Points.Add();
                    behavior1.PropertyEffect.Points[1].Time = 0;
                    behavior1.PropertyEffect.Points[1].Value = 0;
                    behavior1.PropertyEffect.Points[1].Formula = "#ppt_w*sin(2.5*pi*$)";
                    behavior1.PropertyEffect.Points[2].Time = 1;
                    behavior1.PropertyEffect.Points[2].Value = 1;

                    PowerPoint.AnimationBehavior behavior2 = eff.Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeRotation);
                    behavior2.RotationEffect.By = 360;
                }
                eff.Timing.TriggerType = PowerPoint.Enums.MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                eff.Timing.Duration = 1;
                // Behaviors from index 2 on are aligned with the 1 s effect: they start at 0 and
                // last 1 s. Behavior 1 keeps the timing the Fly effect gave it.
                for (int j = 2; j <= eff.Behaviors.Count; j++)
                {
                    eff.Behaviors[j].Timing.TriggerDelayTime = 0;
                    eff.Behaviors[j].Timing.Duration = 1;
                }
                
                effList.Add(eff);
            }



            //求取所有形状拼出的大矩形几何中心
            float left = shapeList[0].Left;
            float top = shapeList[0].Top;
            float right = shapeList[0].Left + shapeList[0].Width;
            float bottom = shapeList[0].Top + shapeList[0].Height;
            for (int i = 1; i < shapeList.Count; i++)
            {
                if (shapeList[i].Left < left)
                {
                    left = shapeList[i].Left;
                }
                if (shapeList[i].Top < top)
                {
                    top = shapeList[i].Top;
                }
                if (shapeList[i].Left + shapeList[i].Width > right)
                {
                    right = shapeList[i].Left + shapeList[i].Width;
                }
                if (shapeList[i].Top + shapeList[i].Height > bottom)
                {
                    bottom = shapeList[i].Top + shapeList[i].Height;
                }
            }
            float centerX = (left + right) / 2;
            float centerY = (top + bottom) / 2;
            float w = app.ActivePresentation.PageSetup.SlideWidth;
            float h = app.ActivePresentation.PageSetup.SlideHeight;

            //分析形状相对矩形中心的方位，确定飞入的方向

            float x = 0;
            float y = 0;
            int indexOfPosition = 0;
            for (int i = 0; i < shapeList.Count; i++)
            {
                x = shapeList[i].Left + shapeList[i].Width / 2;
                y = shapeList[i].Top + shapeList[i].Height / 2;
                // The position index is 0 at the center and 1–16 clockwise around the slide,
                // starting at the top-left corner, as computed in GetCornerIndex.
                indexOfPosition = GetCornerIndex(centerX, centerY, x, y);

                switch (indexOfPosition)
                {
                    case 0:
                        effList[i].EffectType = PowerPoint.Enums.MsoAnimEffect.msoAnimEffectZoom;
                        break;
                    case 3:
                        effList[i].EffectParameters.Direction = PowerPoint.Enums.MsoAnimDirection.msoAnimDirectionUp;
                        break;
                    case 7:
                        effList[i].EffectParameters.Direction = PowerPoint.Enums.MsoAnimDirection.msoAnimDirectionRight;
                        break;
                    case 11:
                        effList[i].EffectParameters.Direction = PowerPoint.Enums.MsoAnimDirection.msoAnimDirectionDown;
                        break;
                    case 15:
                        effList[i].EffectParameters.Direction = PowerPoint.Enums.MsoAnimDirection.msoAnimDirectionLeft;
                        break;
                    case 1:
                    case 2:
                    case 4:
                    case 5:
                    case 6:
                    case 8:
                    case 9:
                    case 10:
                    case 12:
                    case 13:
                    case 14:
                    case 16:
                        // GetXY returns the start x and y as formula strings, which are written
                        // into the first keyframe of behaviors 2 and 3. This relies on those two
                        // being the Fly effect's own x and y property behaviors, ahead of any
                        // added for 3D.
                        string[] s = GetXY(effList[i], indexOfPosition, centerX, centerY, x, y);
                        effList[i].Behaviors[2].PropertyEffect.Points[1].Value = s[0];
                        effList[i].Behaviors[3].PropertyEffect.Points[1].Value = s[1];
                        break;
                }
            }
        }

        /// <summary>
        /// Classifies the ray from the group center (centerX, centerY) through a shape center (x,
        /// y) by where it meets the slide border. It returns 0 for the exact center; 3, 7, 11 and
        /// 15 for straight up, right, down and left; 1, 5, 9 and 13 for the top-left, top-right,
        /// bottom-right and bottom-left corners; and 2, 4, 6, 8, 10, 12, 14 and 16 for the edge
        /// segments in between.
        /// </summary>
        private static int GetCornerIndex(float centerX, float centerY, float x, float y)
        {
            int index = 0;
            float w = app.ActivePresentation.PageSetup.SlideWidth;
            float h = app.ActivePresentation.PageSetup.SlideHeight;
            float deltaX = Math.Abs(x - centerX);
            float deltaY = Math.Abs(y - centerY);

            //在中心位置,方法中的deltaX和deltaY主要是用来计算的
            if (deltaX == 0 && deltaY == 0) return 0;

            // The vertical test uses a 0.001 tolerance, while the horizontal tests further down (y
            // == centerY) are exact, so a shape a hair off the horizontal counts as a diagonal.
            if (Math.Abs(x - centerX) < 0.001)
            {
                index = y < centerY ? 3 : 11;
            }
            else if (x > centerX)
            {
                if (y < centerY)
                {
                    // k1 is the ray's run over rise, and k2 is the same ratio toward the slide's
                    // top-right corner. A smaller k1 means the ray reaches the top edge first (4),
                    // a larger one the right edge (6), and a near tie the corner (5). Example:
                    // slide 960×540, center (480, 270), shape (600, 100) give k1 = 120/170 ≈ 0.71
                    // and k2 = 480/270 ≈ 1.78, so 4.
                    float k1 = deltaX / deltaY;
                    float k2 = (w - centerX) / centerY;
                    if (k2 - k1 > 0.001)
                    {
                        index = 4;
                    }
                    else if (k1 - k2 > 0.001)
                    {
                        index = 6;
                    }
                    else
                    {
                        index = 5;
                    }
                }
                else if (y == centerY)
                {
                    index = 7;
                }
                else
                {
                    // Lower-right quadrant, compared with the bottom-right corner: a steeper ray
                    // reaches the bottom edge (10), a flatter one the right edge (8), and a near
                    // tie the corner (9).
                    float k3 = deltaX / deltaY;
                    float k2 = (w - centerX) / (h - centerY);
                    if (k2 - k3 > 0.001)
                    {
                        index = 10;
                    }
                    else if (k3 - k2 > 0.001)
                    {
                        index = 8;
                    }
                    else
                    {
                        index = 9;
                    }
                }
            }
            else
            {
                if (y > centerY)
                {
                    // Lower-left quadrant, compared with the bottom-left corner: a flatter ray
                    // reaches the left edge (14), a steeper one the bottom edge (12), and a near
                    // tie the corner (13).
                    float k1 = deltaX / deltaY;
                    float k2 = centerX / (h - centerY);
                    if (k1 - k2 > 0.001)
                    {
                        index = 14;
                    }
                    else if (k2 - k1 > 0.001)
                    {
                        index = 12;
                    }
                    else
                    {
                        index = 13;
                    }
                }
                else if (y == centerY)
                {
                    index = 15;
                }
                else
                {
                    // Upper-left quadrant, compared with the top-left corner: a flatter ray
                    // reaches the left edge (16), a steeper one the top edge (2), and a near tie
                    // the corner (1).
                    float k1 = deltaX / deltaY;
                    float k2 = centerX / centerY;
                    if (k1 - k2 > 0.001)
                    {
                        index = 16;
                    }
                    else if (k2 - k1 > 0.001)
                    {
                        index = 2;
                    }
                    else
                    {
                        index = 1;
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Builds the Fly start position for a shape as two formula strings in slide fractions. The
        /// coordinate on the edge it enters from is just off the slide (0−half size or 1+half
        /// size). The other coordinate is the shape's own position plus the offset the ray gains
        /// while travelling to that edge, divided by the slide size. Axis indices fall to default
        /// and get empty strings.
        /// </summary>
        private static string[] GetXY(PowerPoint.Effect effect, int index, float centerX, float centerY, float cx, float cy)
        {
            string xValue = string.Empty;
            string yValue = string.Empty;
            PowerPoint.Shape shape = effect.Shape;//Effect的shape属性
            float w = app.ActivePresentation.PageSetup.SlideWidth;
            float h = app.ActivePresentation.PageSetup.SlideHeight;
            float deltaX = Math.Abs(cx - centerX);
            float deltaY = Math.Abs(cy - centerY);
            switch (index)
            {
                case 2:
                case 4:
                    string op1 = index == 2 ? "-" : "+";
                    // Top-edge case: tempX1 is the horizontal drift while moving up by cy + half
                    // the shape height, the distance to just above the top edge. Example: dx 120,
                    // dy 170, cy 100, height 40 give 120/170 × 120 ≈ 84.7 points, and for a
                    // 960-point slide 84.7 / 960 ≈ 0.088 is appended with + (index 4) or − (index
                    // 2).
                    float tempX1 = deltaX / deltaY * (cy + shape.Height / 2);
                    xValue = "#ppt_x" + op1 + (tempX1 / w).ToStr3();
                    yValue = "0-#ppt_h/2";
                    break;
                case 6:
                case 8:
                    string op2 = index == 6 ? "-" : "+";
                    xValue = "1+#ppt_w/2";
                    // Right-edge case: the vertical drift over the distance to just past the right
                    // edge, w + half width − cx, as a fraction of slide height; it is subtracted
                    // for index 6 (above center) and added for index 8.
                    float tempY1 = deltaY / deltaX * (w + shape.Width / 2 - cx);
                    yValue = "#ppt_y" + op2 + (tempY1 / h).ToStr3();
                    break;
                case 10:
                case 12:
                    string op3 = index == 12 ? "-" : "+";
                    // Bottom-edge case: the horizontal drift over the distance to just below the
                    // bottom edge; it is added for index 10 (right of center) and subtracted for
                    // index 12.
                    float tempX2 = deltaX / deltaY * (h + shape.Height / 2 - cy);
                    xValue = "#ppt_x" + op3 + (tempX2 / w).ToStr3();
                    yValue = "1+#ppt_h/2";
                    break;
                case 14:
                case 16:
                    string op4 = index == 16 ? "-" : "+";
                    xValue = "0-#ppt_w/2";
                    // Left-edge case: the vertical drift over cx + half width, the distance to
                    // just past the left edge; it is added for index 14 (below center) and
                    // subtracted for index 16.
                    float tempY2 = deltaY / deltaX * (cx + shape.Width / 2);
                    yValue = "#ppt_y" + op4 + (tempY2 / h).ToStr3();
                    break;
                // The corner cases need no ray math: the shape starts just outside the matching
                // slide corner.
                case 1:
                    xValue = "0-#ppt_w/2";
                    yValue = "0-#ppt_h/2";
                    break;
                case 5:
                    xValue = "1+#ppt_w/2";
                    yValue = "0-#ppt_h/2";
                    break;
                case 9:
                    xValue = "1+#ppt_w/2";
                    yValue = "1+#ppt_h/2";
                    break;
                case 13:
                    xValue = "0-#ppt_w/2";
                    yValue = "1+#ppt_h/2";
                    break;
                default:
                    break;
            }
            return new string[]{ xValue, yValue };
        }
        #endregion

        #region Shp to NumberPath Animation
        /// <summary>
        /// Path动画
        /// </summary>
        public static void ShpToPathAnimWithR()
        {
            // Turns every selected shape except the last into a motion-path animation. The last
            // shape is the path template (a line, an autoshape or a freeform). For the i-th shape,
            // the template is rotated by its own angle plus firAngle1 + i × dltAngle, converted to
            // a path string, and given to a new path effect. The template's rotation is restored
            // at the end.
            PowerPoint.Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PowerPoint.Enums.PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("1.请选择至少三个形状，最后一个为适量形状，且包含两个数字，中间用空格或逗号分隔，表示形状旋转角度的范围");
                return;
            }
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null) return;
            PowerPoint.Sequence seq = slide.TimeLine.MainSequence;
            //
            float firAngle = 0;//记录形状原始角度
            float firAngle1 = 0;//旋转角度范围第一个角度
            float secAngle2 = 0;//旋转角度范围第二个角度
            float dltAngle = 0;//形状旋转角度是firAngle1,firAngle1+dltAngle,firAngle1+2dltAngle,...,firAngle1+n*dltAngle
            //
            List<Shape> shapeList = new List<Shape>();
            PowerPoint.ShapeRange shapeRange = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                shapeRange = sel.ChildShapeRange;
            }
            // Starts at 1 and stops before Count, so the last selected shape is left out as the
            // template; at least two animated shapes (three selected in all) are required.
            for (int i = 1; i < shapeRange.Count; i++)
            {
                shapeList.Add(shapeRange[i]);
            }
            if (shapeList.Count < 2)
            {
                MessageBox.Show("2.请选择至少三个形状，最后一个为适量形状，且包含两个数字，中间用空格或逗号分隔，表示形状旋转角度的范围");
                return;
            }
            //
            PowerPoint.Shape lastOne = shapeRange[shapeRange.Count];
            ///最后一个形状是直线
            if (lastOne.Type == MsoShapeType.msoLine)
            {
                float[,] lne = lastOne.GetMsoLinePoints();
                float bx = lne[0, 0];
                float by = lne[0, 1];
                float ex = lne[1, 0];
                float ey = lne[1, 1];
                PowerPoint.FreeformBuilder builder = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, bx, by);
                builder.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, ex, ey);
                lastOne = builder.ConvertToShape();//先将直线转换为矢量
                Shape lastShape = shapeList[shapeList.Count - 1];
                if (lastShape.HasTextFrame == MsoTriState.msoTrue && lastShape.TextFrame2.HasText == MsoTriState.msoTrue && lastShape.TextFrame2.TextRange.Text.Trim() != "")
                {
                    //倒数第二个形状有角度范围
                    string text = lastShape.TextFrame2.TextRange.Text.Trim();
                    // The text is split on spaces and commas and the first two tokens must parse
                    // as numbers. Example: "0 90" gives a range of 0 to 90; "0,abc" shows message
                    // 3 and stops.
                    string[] angle = text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    double fstAng, secAng;
                    if (angle.Length >= 2 && double.TryParse(angle[0], out fstAng) && double.TryParse(angle[1], out secAng))
                    {
                        firAngle1 = (float)fstAng;
                        secAngle2 = (float)secAng;
                    }
                    else
                    {
                        MessageBox.Show("3.因最后一个形状为线条，所以要在倒数第二个形状内输入旋转的角度范围（以空格或逗号分隔）");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("3.因最后一个形状为线条，所以要在倒数第二个形状内输入旋转的角度范围（以空格或逗号分隔）");
                    return;
                }
            }
            else if (lastOne.Type == MsoShapeType.msoAutoShape)
            {
                // The node inserted after node 1 becomes node 2 and is deleted at once, so the
                // outline's points end up as they were; the type check below is what decides
                // whether the template can be used.
                lastOne.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingAuto, 0, 0);//插入(0,0)点
                lastOne.Nodes.Delete(2);
            }
            ///最后一个形状是矢量
            if (lastOne.Type != MsoShapeType.msoFreeform)
            {
                MessageBox.Show("请选择至少三个形状，最后一个为矢量形状，且包含两个数字，中间用空格或逗号分隔，表示形状旋转角度的范围");
                return;
            }
            else
            {
                //此时肯定有lastone不为空且该形状为矢量
                //再查找角度范围
                //如果没有找到
                if (firAngle1 == 0 && secAngle2 == 0)
                {
                    if (lastOne.HasTextFrame == MsoTriState.msoTrue && lastOne.TextFrame2.HasText == MsoTriState.msoTrue && lastOne.TextFrame2.TextRange.Text.Trim() != "")
                    {
                        //最后一个形状有角度范围
                        string text = lastOne.TextFrame2.TextRange.Text.Trim();
                        string[] angle = text.Split(new char[] { ' ', ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
                        double fstAng, secAng;
                        if (angle.Length >= 2 && double.TryParse(angle[0], out fstAng) && double.TryParse(angle[1], out secAng))
                        {
                            firAngle1 = (float)fstAng;
                            secAngle2 = (float)secAng;
                        }
                        else
                        {
                            MessageBox.Show("4.请在最后一个形状里输入旋转角度的范围（以空格或逗号分隔）");
                            return;
                        }
                    }
                    else if (!(lastOne.HasTextFrame == MsoTriState.msoTrue && lastOne.TextFrame2.HasText == MsoTriState.msoTrue) || lastOne.TextFrame2.TextRange.Text.Trim() == "")
                    {
                        //所有形状都没有角度范围
                        firAngle1 = 0;
                        // With no range text anywhere, the shapes are spread evenly around a full
                        // turn without repeating 0°/360°. Example: 4 shapes give 0 to 270 in 90°
                        // steps.
                        secAngle2 = (float)(360 - 360 / (double)(shapeList.Count));
                    }
                }
                firAngle = lastOne.Rotation;
                // The step spreads the range over the gaps between shapes, so the first shape gets
                // firAngle1 and the last gets secAngle2. Example: a range of 0 to 90 over 4 shapes
                // gives 30, so the offsets are 0, 30, 60 and 90 on top of the template's own
                // rotation.
                dltAngle = (secAngle2 - firAngle1) / (shapeList.Count - 1);
                //Path字符串
                for (int i = 0; i < shapeList.Count; i++)
                {
                    Shape sh = shapeList[i];
                    lastOne.Rotation = firAngle + firAngle1 + dltAngle * i;
                    // The path string is taken after each rotation, so every effect gets the
                    // template's outline at a different angle; it replaces the motion path of the
                    // new effect's first behavior.
                    string path = MyConvert2.ConvertToAnimPath(lastOne);// 获取路径字符串
                    PowerPoint.Effect efft = seq.AddEffect(sh, MsoAnimEffect.msoAnimEffectPathRight);
                    efft.Behaviors[1].MotionEffect.Path = path;
                }
                lastOne.Rotation = firAngle;
                // The template's rotation is put back first. lastOne is deleted only when it is
                // not the selection's last shape, as with the freeform built from a line.
                if (lastOne != sel.ShapeRange[sel.ShapeRange.Count])
                {
                    lastOne.Delete();
                }
            }
        }
        #endregion

        #region FrameAnimation
        /// <summary>
        /// 逐帧动画过程
        /// </summary>
        /// <param name="slide">幻灯片对象</param>
        /// <param name="shapes">图片形状的显示顺序</param>
        /// <param name="delay">整个动画的延迟时间，单位为秒</param>
        /// <param name="intervalTime">每帧显示的动画时间</param>
        /// <param name="totalTime">逐帧动画总时间</param>
        /// <param name="holding">最后一帧是否保留，默认不保留，即执行完最后一帧，图片消失。</param> 
        internal static void FrameAnimation(PowerPoint.Slide slide, List<Shape> shapes, float delay, float intervalTime, float totalTime, bool holding)
        {
            // Negative times are rejected, and so is the case where both are zero, since then
            // nothing would give the frame length.
            if (intervalTime < 0 || totalTime < 0)
            {
                throw new Exception("参数不能为负数");
            }
            if (intervalTime == 0 && totalTime == 0)
            {
                throw new Exception("两个参数不能同时为零");
            }
            // With no interval given, the frame length is derived from the total. With holding,
            // the last frame stays on and takes no slot; without it, every frame does. Example: 5
            // images over 2 s give 0.5 s with holding and 0.4 s without.
            if (intervalTime == 0)
            {
                if (holding)
                    intervalTime = totalTime / (shapes.Count - 1);
                else
                    intervalTime = totalTime / shapes.Count;
            }
            PowerPoint.Sequence seq = slide.TimeLine.MainSequence;
            List<PowerPoint.Effect> effs = new List<PowerPoint.Effect>();
            //首先添加进入效果，由于添加效果后，效果顺序与原添加顺序有关联性，因此做特殊处理
            //先将相关联的shape的时间设置的微小一点，以解决该问题
            for (int i = 0; i < shapes.Count; i++)
            {
                PowerPoint.Effect eff = seq.AddEffect(shapes[i], MsoAnimEffect.msoAnimEffectCustom);
                eff.Timing.TriggerType = MsoAnimTriggerType.msoAnimTriggerWithPrevious;
                // Frame i starts at delay + 0.9 × i × interval and lasts one interval, so each
                // frame overlaps the previous one by a tenth of an interval. Example: interval 0.5
                // and delay 1 give starts at 1, 1.45 and 1.9. The first behavior ends 0.001 s
                // before the interval does.
                eff.Timing.TriggerDelayTime = intervalTime * i * 9 / 10 + delay;
                eff.Timing.Duration = intervalTime;
                eff.Behaviors[1].Timing.Duration = intervalTime - 0.001f;
                eff.Behaviors[1].Timing.TriggerDelayTime = 0;
                effs.Add(eff);
            }
            //
            //添加相应效果使不足一帧动画的效果变的无效
            int hideCount = holding ? shapes.Count - 1 : shapes.Count;
            // Each frame, except the last when holding, gets a Set visibility behavior that starts
            // 0.001 s before the end of its interval and lasts 0.001 s. It is always at index 2,
            // because the effect was created with one behavior.
            for (int i = 0; i < hideCount; i++)
            {
                effs[i].Behaviors.Add(PowerPoint.Enums.MsoAnimType.msoAnimTypeSet);
                effs[i].Behaviors[2].SetEffect.Property = PowerPoint.Enums.MsoAnimProperty.msoAnimVisibility;
                effs[i].Behaviors[2].Timing.Duration = 0.001f;
                effs[i].Behaviors[2].Timing.TriggerDelayTime = intervalTime - 0.001f;
            }
        }
        #endregion

        #region 该形状是否有动画效果
        /// <summary>
        /// Checks the main sequence of the slide in the active window for any effect on a shape
        /// with the same Id. Effects in other sequences are not looked at, and the result is false
        /// when no slide is shown.
        /// </summary>
        public static bool HasEffect(PowerPoint.Shape shape)
        {
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null)
            {
                return false;
            }
            PowerPoint.Sequence seq = slide.TimeLine.MainSequence;
            foreach (PowerPoint.Effect eff in seq)
            {
                if (eff.Shape.Id == shape.Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the effects on the shape in main-sequence order, or an empty list when there are
        /// none or no slide is shown. HasEffect runs first, so the sequence is scanned twice when
        /// the shape has effects.
        /// </summary>
        public static List<PowerPoint.Effect> GetShapeEffects(PowerPoint.Shape shape)
        {
            if (!HasEffect(shape))
            {
                return new List<PowerPoint.Effect>();
            }
            List<PowerPoint.Effect> lst = new List<PowerPoint.Effect>();
            PowerPoint.Slide slide = app.ActiveWindow.View.Slide as PowerPoint.Slide;
            if (slide == null)
            {
                return new List<PowerPoint.Effect>();
            }
            PowerPoint.Sequence seq = slide.TimeLine.MainSequence;
            foreach (PowerPoint.Effect eff in seq)
            {
                if (eff.Shape.Id == shape.Id)
                {
                    lst.Add(eff);
                }
            }
            return lst;
        }
        #endregion

        #region 动画名称处理
        /// <summary>
        /// Reads the last two numbers of a space-separated path string as the end point. Tokens are
        /// scanned from the end, and anything that does not parse, such as a command letter, is
        /// skipped. The last number fills index 1 (y) and the one before it index 0 (x). Example:
        /// "M 0 0 L 0.25 -0.1 E" gives x 0.25 and y -0.1.
        /// </summary>
        public static double[] GetPathEndPoint(string path)
        {
            double[] xy = new double[2];
            //对path进行处理
            string[] strS = path.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int iCount = strS.Length;
            int n = 1;
            //
            for (int i = iCount - 1; ; i--)
            {
                double temp = 0;
                string strnext = strS[i];
                if (double.TryParse(strnext, out temp) == true)
                {
                    xy[n] = temp;
                    n--;
                }
                if (n < 0)
                {
                    break;
                }
            }
            return xy;
        }
        #endregion
    }
}

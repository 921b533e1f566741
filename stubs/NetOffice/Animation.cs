// Stand-in for the PowerPoint animation objects of NetOffice (NetOffice/PowerPoint): TimeLine, Sequence, Effect,
// EffectParameters, Timing, AnimationBehaviors, AnimationBehavior and its motion, property, rotation, scale, set,
// command, filter and colour effects, AnimationPoints, AnimationPoint. Plain in-memory data kept in order, no COM.
using System;
using System.Collections;
using System.Collections.Generic;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// The animation timeline of one slide.
    /// </summary>
    public partial class TimeLine
    {
        internal TimeLine()
        {
            MainSequence = new Sequence();
        }

        public Sequence MainSequence { get; private set; }
    }

    /// <summary>
    /// The effects of a sequence in playing order (1-based, as in PowerPoint).
    /// </summary>
    public partial class Sequence : Collection
    {
        internal Sequence()
        {
            Items = new List<Effect>();
        }

        internal List<Effect> Items { get; private set; }

        internal override IList List { get { return Items; } }

        public Effect this[int index] { get { return Items[index - 1]; } }

        public Effect AddEffect(Shape shape, MsoAnimEffect effectId)
        {
            return AddEffect(shape, effectId, MsoAnimateByLevel.msoAnimateLevelNone, MsoAnimTriggerType.msoAnimTriggerOnPageClick, -1);
        }

        /// <summary>
        /// Adds an effect for the shape at the 1-based index (-1 = at the end) with the effect's default timing and
        /// behaviors. The level is not kept.
        /// </summary>
        public Effect AddEffect(Shape shape, MsoAnimEffect effectId, object level, object trigger, object index)
        {
            Effect effect = new Effect(this, shape, effectId, (MsoAnimTriggerType)Convert.ToInt32(trigger));
            int i = Convert.ToInt32(index);
            Items.Insert(i == -1 ? Items.Count : i - 1, effect);
            return effect;
        }
    }

    public partial class Effect : COMObject
    {
        private MsoAnimEffect _effectType;

        internal Effect(Sequence seq, Shape shape, MsoAnimEffect effectType, MsoAnimTriggerType trigger)
        {
            Sequence = seq;
            Shape = shape;
            Timing = new Timing();
            Timing.TriggerType = trigger;
            // Motion paths play for 2 s by default, other effects for 0.5 s.
            Timing.Duration = IsPath(effectType) ? 2f : 0.5f;
            EffectParameters = new EffectParameters();
            Behaviors = new AnimationBehaviors(this);
            Exit = MsoTriState.msoFalse;
            EffectType = effectType;
        }

        internal Sequence Sequence { get; private set; }

        public Shape Shape { get; private set; }

        public Timing Timing { get; private set; }

        public EffectParameters EffectParameters { get; private set; }

        public AnimationBehaviors Behaviors { get; private set; }

        public MsoTriState Exit { get; set; }

        /// <summary>
        /// Setting the type rebuilds the behaviors and the direction as PowerPoint does for a new effect of that type.
        /// </summary>
        public MsoAnimEffect EffectType
        {
            get { return _effectType; }
            set
            {
                _effectType = value;
                Behaviors.Items.Clear();
                EffectParameters.Direction = MsoAnimDirection.msoAnimDirectionNone;
                // Only Fly, Wipe, Zoom and PathRight get behaviors of their own in this stub. Any
                // other motion path gets a motion with an empty path, and every other effect gets
                // only the visibility set. PowerPoint, by contrast, builds the behaviors that
                // belong to each effect type.
                switch (value)
                {
                    case MsoAnimEffect.msoAnimEffectFly:
                        // Set visibility, then the x and y property behaviors (from the bottom).
                        AddVisibility();
                        AddProperty(MsoAnimProperty.msoAnimX, "#ppt_x", "#ppt_x");
                        AddProperty(MsoAnimProperty.msoAnimY, "1+#ppt_h/2", "#ppt_y");
                        EffectParameters.Direction = MsoAnimDirection.msoAnimDirectionBottom;
                        break;
                    case MsoAnimEffect.msoAnimEffectWipe:
                        AddVisibility();
                        Behaviors.Add(MsoAnimType.msoAnimTypeFilter).FilterEffect.Reveal = MsoTriState.msoTrue;
                        EffectParameters.Direction = MsoAnimDirection.msoAnimDirectionUp;
                        break;
                    case MsoAnimEffect.msoAnimEffectZoom:
                        AddVisibility();
                        AddProperty(MsoAnimProperty.msoAnimWidth, "0", "#ppt_w");
                        AddProperty(MsoAnimProperty.msoAnimHeight, "0", "#ppt_h");
                        break;
                    case MsoAnimEffect.msoAnimEffectPathRight:
                        Behaviors.Add(MsoAnimType.msoAnimTypeMotion).MotionEffect.Path = "M 0 0 L 0.25 0 E";
                        break;
                    default:
                        if (IsPath(value))
                        {
                            Behaviors.Add(MsoAnimType.msoAnimTypeMotion).MotionEffect.Path = "M 0 0 E";
                        }
                        else
                        {
                            AddVisibility();
                        }
                        break;
                }
            }
        }

        public void Delete()
        {
            Sequence.Items.Remove(this);
        }

        /// <summary>
        /// Moves this effect right after the given one.
        /// </summary>
        public void MoveAfter(Effect effect)
        {
            Sequence.Items.Remove(this);
            Sequence = effect.Sequence;
            Sequence.Items.Insert(Sequence.Items.IndexOf(effect) + 1, this);
        }

        /// <summary>
        /// Appends to the sequence a copy of this effect (timing, direction, exit, behaviors) for the shape, as
        /// ApplyAnimation and Duplicate do.
        /// </summary>
        internal Effect CopyTo(Sequence seq, Shape shape)
        {
            Effect copy = new Effect(seq, shape, _effectType, Timing.TriggerType);
            copy.Timing = Timing.Copy();
            copy.EffectParameters.Direction = EffectParameters.Direction;
            copy.Exit = Exit;
            copy.Behaviors.Items.Clear();
            foreach (AnimationBehavior behavior in Behaviors.Items)
            {
                copy.Behaviors.Items.Add(behavior.Copy(copy.Behaviors));
            }
            seq.Items.Add(copy);
            return copy;
        }

        private static bool IsPath(MsoAnimEffect effectType)
        {
            return effectType.ToString().StartsWith("msoAnimEffectPath");
        }

        private void AddVisibility()
        {
            AnimationBehavior behavior = Behaviors.Add(MsoAnimType.msoAnimTypeSet);
            behavior.SetEffect.Property = MsoAnimProperty.msoAnimVisibility;
            behavior.SetEffect.To = "visible";
            behavior.Timing.Duration = 0.001f;
        }

        private void AddProperty(MsoAnimProperty property, string from, string to)
        {
            PropertyEffect effect = Behaviors.Add(MsoAnimType.msoAnimTypeProperty).PropertyEffect;
            effect.Property = property;
            AnimationPoint point = effect.Points.Add();
            point.Time = 0;
            point.Value = from;
            point = effect.Points.Add();
            point.Time = 1;
            point.Value = to;
        }
    }

    public partial class EffectParameters
    {
        internal EffectParameters() { }

        public MsoAnimDirection Direction { get; set; }
    }

    /// <summary>
    /// Timing of an effect or of one behavior.
    /// </summary>
    public partial class Timing : COMObject
    {
        internal Timing()
        {
            Duration = 0.5f;
            Speed = 1;
            SmoothStart = MsoTriState.msoFalse;
            SmoothEnd = MsoTriState.msoFalse;
            BounceEnd = MsoTriState.msoFalse;
            AutoReverse = MsoTriState.msoFalse;
            RewindAtEnd = MsoTriState.msoFalse;
            RepeatCount = 1;
            Restart = MsoAnimEffectRestart.msoAnimEffectRestartNever;
            TriggerBookmark = "";
        }

        public MsoAnimTriggerType TriggerType { get; set; }
        public Shape TriggerShape { get; set; }
        public string TriggerBookmark { get; set; }
        public float TriggerDelayTime { get; set; }
        public float Duration { get; set; }
        public float Speed { get; set; }
        public MsoTriState SmoothStart { get; set; }
        public MsoTriState SmoothEnd { get; set; }
        public float Accelerate { get; set; }
        public float Decelerate { get; set; }
        public MsoTriState BounceEnd { get; set; }
        public float BounceEndIntensity { get; set; }
        public MsoTriState AutoReverse { get; set; }
        public int RepeatCount { get; set; }
        public float RepeatDuration { get; set; }
        public MsoAnimEffectRestart Restart { get; set; }
        public MsoTriState RewindAtEnd { get; set; }

        internal Timing Copy()
        {
            return (Timing)MemberwiseClone();
        }
    }

    /// <summary>
    /// The behaviors of an effect in order (1-based).
    /// </summary>
    public partial class AnimationBehaviors : Collection
    {
        internal AnimationBehaviors(Effect effect)
        {
            Effect = effect;
            Items = new List<AnimationBehavior>();
        }

        internal Effect Effect { get; private set; }

        internal List<AnimationBehavior> Items { get; private set; }

        internal override IList List { get { return Items; } }

        public AnimationBehavior this[int index] { get { return Items[index - 1]; } }

        /// <summary>
        /// Appends a behavior that starts with the effect and lasts as long as the effect does now.
        /// </summary>
        public AnimationBehavior Add(MsoAnimType type)
        {
            AnimationBehavior behavior = new AnimationBehavior(this, type);
            behavior.Timing.Duration = Effect.Timing.Duration;
            Items.Add(behavior);
            return behavior;
        }
    }

    public partial class AnimationBehavior : COMObject
    {
        private MsoAnimType _type;
        private MotionEffect _motionEffect;
        private ColorEffect _colorEffect;
        private ScaleEffect _scaleEffect;
        private RotationEffect _rotationEffect;
        private PropertyEffect _propertyEffect;
        private CommandEffect _commandEffect;
        private FilterEffect _filterEffect;
        private SetEffect _setEffect;

        internal AnimationBehavior(AnimationBehaviors parent, MsoAnimType type)
        {
            Parent = parent;
            _type = type;
            Timing = new Timing();
        }

        internal AnimationBehaviors Parent { get; private set; }

        /// <summary>
        /// Changing the type starts its effect data afresh.
        /// </summary>
        public MsoAnimType Type
        {
            get { return _type; }
            set
            {
                if (value == _type)
                {
                    return;
                }
                _type = value;
                _motionEffect = null;
                _colorEffect = null;
                _scaleEffect = null;
                _rotationEffect = null;
                _propertyEffect = null;
                _commandEffect = null;
                _filterEffect = null;
                _setEffect = null;
            }
        }

        public Timing Timing { get; private set; }

        public MsoAnimAccumulate Accumulate { get; set; }

        public MsoAnimAdditive Additive { get; set; }

        public MotionEffect MotionEffect { get { return _motionEffect ?? (_motionEffect = new MotionEffect()); } }

        public ColorEffect ColorEffect { get { return _colorEffect ?? (_colorEffect = new ColorEffect()); } }

        public ScaleEffect ScaleEffect { get { return _scaleEffect ?? (_scaleEffect = new ScaleEffect()); } }

        public RotationEffect RotationEffect { get { return _rotationEffect ?? (_rotationEffect = new RotationEffect()); } }

        public PropertyEffect PropertyEffect { get { return _propertyEffect ?? (_propertyEffect = new PropertyEffect()); } }

        public CommandEffect CommandEffect { get { return _commandEffect ?? (_commandEffect = new CommandEffect()); } }

        public FilterEffect FilterEffect { get { return _filterEffect ?? (_filterEffect = new FilterEffect()); } }

        public SetEffect SetEffect { get { return _setEffect ?? (_setEffect = new SetEffect()); } }

        public void Delete()
        {
            Parent.Items.Remove(this);
        }

        internal AnimationBehavior Copy(AnimationBehaviors parent)
        {
            AnimationBehavior copy = (AnimationBehavior)MemberwiseClone();
            copy.Parent = parent;
            copy.Timing = Timing.Copy();
            copy._motionEffect = _motionEffect == null ? null : _motionEffect.Copy();
            copy._colorEffect = _colorEffect == null ? null : _colorEffect.Copy();
            copy._scaleEffect = _scaleEffect == null ? null : _scaleEffect.Copy();
            copy._rotationEffect = _rotationEffect == null ? null : _rotationEffect.Copy();
            copy._propertyEffect = _propertyEffect == null ? null : _propertyEffect.Copy();
            copy._commandEffect = _commandEffect == null ? null : _commandEffect.Copy();
            copy._filterEffect = _filterEffect == null ? null : _filterEffect.Copy();
            copy._setEffect = _setEffect == null ? null : _setEffect.Copy();
            return copy;
        }
    }

    /// <summary>
    /// A motion path; Path is in slide fractions relative to the shape's position ("M 0 0 L 0.25 0 E").
    /// </summary>
    public partial class MotionEffect
    {
        internal MotionEffect() { Path = ""; }

        public float FromX { get; set; }
        public float FromY { get; set; }
        public float ToX { get; set; }
        public float ToY { get; set; }
        public float ByX { get; set; }
        public float ByY { get; set; }
        public string Path { get; set; }

        internal MotionEffect Copy() { return (MotionEffect)MemberwiseClone(); }
    }

    public partial class ColorEffect
    {
        internal ColorEffect()
        {
            From = new ColorFormat();
            To = new ColorFormat();
            By = new ColorFormat();
        }

        public ColorFormat From { get; private set; }
        public ColorFormat To { get; private set; }
        public ColorFormat By { get; private set; }

        internal ColorEffect Copy()
        {
            ColorEffect copy = (ColorEffect)MemberwiseClone();
            copy.From = From.Clone();
            copy.To = To.Clone();
            copy.By = By.Clone();
            return copy;
        }
    }

    public partial class ScaleEffect
    {
        internal ScaleEffect() { }

        public float FromX { get; set; }
        public float FromY { get; set; }
        public float ToX { get; set; }
        public float ToY { get; set; }
        public float ByX { get; set; }
        public float ByY { get; set; }

        internal ScaleEffect Copy() { return (ScaleEffect)MemberwiseClone(); }
    }

    public partial class RotationEffect
    {
        internal RotationEffect() { }

        public float From { get; set; }
        public float To { get; set; }
        public float By { get; set; }

        internal RotationEffect Copy() { return (RotationEffect)MemberwiseClone(); }
    }

    /// <summary>
    /// A property animation; Points are its key frames in order.
    /// </summary>
    public partial class PropertyEffect
    {
        internal PropertyEffect() { Points = new AnimationPoints(); }

        public MsoAnimProperty Property { get; set; }
        public object From { get; set; }
        public object To { get; set; }
        public AnimationPoints Points { get; private set; }

        internal PropertyEffect Copy()
        {
            PropertyEffect copy = (PropertyEffect)MemberwiseClone();
            copy.Points = new AnimationPoints();
            foreach (AnimationPoint point in Points.Items)
            {
                copy.Points.Items.Add(point.Copy());
            }
            return copy;
        }
    }

    public partial class CommandEffect
    {
        internal CommandEffect()
        {
            bookmark = "";
            Command = "";
        }

        public string bookmark { get; set; }
        public string Command { get; set; }
        public MsoAnimCommandType Type { get; set; }

        internal CommandEffect Copy() { return (CommandEffect)MemberwiseClone(); }
    }

    public partial class FilterEffect
    {
        internal FilterEffect() { Reveal = MsoTriState.msoFalse; }

        public MsoAnimFilterEffectType Type { get; set; }
        public MsoAnimFilterEffectSubtype Subtype { get; set; }
        public MsoTriState Reveal { get; set; }

        internal FilterEffect Copy() { return (FilterEffect)MemberwiseClone(); }
    }

    public partial class SetEffect
    {
        internal SetEffect() { }

        public MsoAnimProperty Property { get; set; }
        public object To { get; set; }

        internal SetEffect Copy() { return (SetEffect)MemberwiseClone(); }
    }

    /// <summary>
    /// The key frames of a property effect in order (1-based).
    /// </summary>
    public partial class AnimationPoints : Collection
    {
        internal AnimationPoints()
        {
            Items = new List<AnimationPoint>();
        }

        internal List<AnimationPoint> Items { get; private set; }

        internal override IList List { get { return Items; } }

        public AnimationPoint this[int index] { get { return Items[index - 1]; } }

        /// <summary>
        /// Appends a key frame with an empty value and formula.
        /// </summary>
        public AnimationPoint Add()
        {
            AnimationPoint point = new AnimationPoint();
            Items.Add(point);
            return point;
        }
    }

    /// <summary>
    /// One key frame: Time from 0 to 1, Value (number or formula text such as "#ppt_x"), Formula ("$" based).
    /// </summary>
    public partial class AnimationPoint
    {
        internal AnimationPoint()
        {
            Value = "";
            Formula = "";
        }

        public float Time { get; set; }
        public object Value { get; set; }
        public string Formula { get; set; }

        internal AnimationPoint Copy() { return (AnimationPoint)MemberwiseClone(); }
    }
}

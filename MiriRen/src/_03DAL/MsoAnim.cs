/*
 * Builds once per process, in a static constructor, shared lookup tables for NetOffice PowerPoint
 * animation enums: Chinese display text, small integer ids, a category string per effect, and the
 * directions each listed effect accepts. Effect and behavior descriptions are first collected as
 * ordered lists, then indexed into dictionaries keyed by the boxed enum value, so callers can
 * either enumerate in insertion order or look up by value. The kind-to-effect-name table starts as
 * five empty lists and is filled only when InitDictAnimEffkindEffect runs; that method reads
 * AnimEffectDescDict, which the constructor has already built by then. Every table is a public
 * static mutable object shared by all callers, with no locking.
 */
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiriRen._03DAL
{
    /// <summary>
    /// MsoAnim是常用属性枚举
    /// </summary>
    public class MsoAnim
    {
        /// <summary>
        /// EffectType描述
        /// </summary>
        public static List<AnimEffectDesc> AnimEffectDescList;

        /// <summary>
        /// EffectType描述字典
        /// </summary>
        public static Dictionary<object, AnimEffectDesc> AnimEffectDescDict;

        /// <summary>
        /// EffectBehavior描述
        /// </summary>
        public static List<AnimEffectDesc> AnimBehaviorDescList;

        /// <summary>
        /// EffectBehavior描述字典
        /// </summary>
        public static Dictionary<object, AnimEffectDesc> AnimBehaviorDescDict;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member of MsoAnim, so
        /// every table below is populated before a caller can read it. The steps run top to bottom,
        /// and the only dependency between them is that each ToDictionary call indexes the list
        /// assigned just before it. If any step throws, for example ToDictionary meeting a repeated
        /// key, the type fails to initialize. Every later touch of MsoAnim then raises
        /// TypeInitializationException, so a bad edit to these tables shows up at first use rather
        /// than at the faulty line.
        /// </summary>
        static MsoAnim()
        {
            //EffectDesc初始化
            var effectDescList = new List<AnimEffectDesc>();

            //自定义和进入效果
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCustom, Desc = "自定义", Kind = "Custom" });
            // Kind strings are matched literally and case-sensitively by the switch in
            // InitDictAnimEffkindEffect, which recognises only "Enter", "Emphasis", "Path" and
            // "Custom". Entries tagged "Enter" reach two lists there, Enter and Exit, because that
            // method adds them to both. Appear has no entry in dictEffect_AnimDirection, so code
            // that reads its directions must use TryGetValue rather than the indexer.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectAppear, Desc = "出现", Kind = "Enter" });
            // Fly is also a key in dictEffect_AnimDirection, with eight directions, the longest
            // direction list of the sixteen effects keyed there.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFly, Desc = "飞入", Kind = "Enter" });
            // Blinds accepts Horizontal and Vertical in dictEffect_AnimDirection, the same pair
            // given to Checkerboard, RandomBars and Swivel. Each of those effects gets its own
            // list instance, so editing one list leaves the others unchanged.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBlinds, Desc = "百叶窗", Kind = "Enter" });
            // Box allows In and Out in the direction table, the same pair given to Diamond, Plus
            // and Circle.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBox, Desc = "盒状", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCheckerboard, Desc = "棋盘", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCircle, Desc = "圆形扩展", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCrawl, Desc = "缓慢移入", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectDiamond, Desc = "菱形", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectDissolve, Desc = "迭化", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFade, Desc = "淡出", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFlashOnce, Desc = "闪烁一次", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPeek, Desc = "切入", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPlus, Desc = "十字形扩展", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectRandomBars, Desc = "随机线条", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSpiral, Desc = "螺旋", Kind = "Enter" });
            // Split is the only effect whose allowed directions are the four combined values
            // HorizontalIn, HorizontalOut, VerticalIn and VerticalOut.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSplit, Desc = "分割", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectStretch, Desc = "伸展", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectStrips, Desc = "阶梯状", Kind = "Enter" });
            // This Desc text matches the Desc of msoAnimTypeRotation in the behavior list. Desc
            // strings repeat across the two tables, so a Desc alone cannot say which enum it came
            // from; carry the Type along with it.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSwivel, Desc = "旋转", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectWedge, Desc = "楔入", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectWheel, Desc = "轮子", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectWipe, Desc = "擦除", Kind = "Enter" });
            // Zoom has six allowed directions in dictEffect_AnimDirection. FadedZoom, further
            // down, reuses only two of them, In and InCenter.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectZoom, Desc = "缩放", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectRandomEffects, Desc = "随机", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBoomerang, Desc = "飞旋", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBounce, Desc = "弹跳", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectColorReveal, Desc = "颜色展示", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCredits, Desc = "字幕式", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectEaseIn, Desc = "渐入", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFloat, Desc = "浮动", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectGrowAndTurn, Desc = "翻转由远及近", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectLightSpeed, Desc = "光速", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPinwheel, Desc = "玩具风车", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectRiseUp, Desc = "升起", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSwish, Desc = "挥舞", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectThinLine, Desc = "细线", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectUnfold, Desc = "展开", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectWhip, Desc = "挥鞭式", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectAscend, Desc = "上升", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectCenterRevolve, Desc = "中心旋转", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFadedSwivel, Desc = "淡出式回旋", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectDescend, Desc = "下降", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSling, Desc = "投掷", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSpinner, Desc = "回旋", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectStretchy, Desc = "伸缩", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectZip, Desc = "压缩", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectArcUp, Desc = "曲线向上", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFadedZoom, Desc = "淡出式缩放", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectGlide, Desc = "滑翔", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectExpand, Desc = "扩展", Kind = "Enter" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFlip, Desc = "空翻", Kind = "Enter" });
            // Shimmer is tagged "Emphasis" even though it sits among the entry effects. List
            // position plays no part in the kind tables: InitDictAnimEffkindEffect walks
            // Enum.GetValues and groups by the Kind string alone.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectShimmer, Desc = "闪现", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFold, Desc = "折叠", Kind = "Enter" });
            // From here through Wave every entry is "Emphasis". These names go to the Emphasis
            // list only and never to Exit, unlike the "Enter" entries above.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeFillColor, Desc = "更改填充颜色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeFont, Desc = "更改字体", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeFontColor, Desc = "更改字体颜色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeFontSize, Desc = "更改字号", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeFontStyle, Desc = "更改字形", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectGrowShrink, Desc = "放大和缩小", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectChangeLineColor, Desc = "更改线条颜色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectSpin, Desc = "陀螺旋", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectTransparency, Desc = "透明", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBoldFlash, Desc = "加粗闪烁", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBlast, Desc = "爆炸", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBoldReveal, Desc = "加粗展示", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBrushOnColor, Desc = "着色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectBrushOnUnderline, Desc = "添加下划线", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectColorBlend, Desc = "色彩蔓延", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectColorWave, Desc = "彩色波纹", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectComplementaryColor, Desc = "补色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectComplementaryColor2, Desc = "补色 2", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectContrastingColor, Desc = "对比色", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectDarken, Desc = "加深", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectDesaturate, Desc = "不饱和", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFlashBulb, Desc = "忽明忽暗", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectFlicker, Desc = "闪动", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectGrowWithColor, Desc = "彩色延伸", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectLighten, Desc = "变淡", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectStyleEmphasis, Desc = "强调", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectTeeter, Desc = "跷跷板", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectVerticalGrow, Desc = "垂直放大", Kind = "Emphasis" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectWave, Desc = "波浪形", Kind = "Emphasis" });
            // The three media entries here and the bookmark one at the end use the lowercase Kind
            // "media". No case in InitDictAnimEffkindEffect matches it, so those four effects fall
            // through the switch and appear in no kind list. They remain in AnimEffectDescList and
            // AnimEffectDescDict and can still be looked up by value.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectMediaPlay, Desc = "媒体:播放", Kind = "media" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectMediaPause, Desc = "媒体:暂停", Kind = "media" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectMediaStop, Desc = "媒体:停止", Kind = "media" });
            // Every motion-path entry from here on is tagged "Path". Each Desc starts with the
            // same prefix followed by a colon, so path effects can be recognised by Kind or by
            // that prefix. None of them has an entry in dictEffect_AnimDirection.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCircle, Desc = "路径:环形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathRightTriangle, Desc = "路径:直角三角形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathDiamond, Desc = "路径:菱形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathHexagon, Desc = "路径:六边形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPath5PointStar, Desc = "路径:五角星", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCrescentMoon, Desc = "路径:新月形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSquare, Desc = "路径:正方形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTrapezoid, Desc = "路径:梯形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathHeart, Desc = "路径:心形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathOctagon, Desc = "路径:八边形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPath6PointStar, Desc = "路径:六角星", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathFootball, Desc = "路径:橄榄球形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathEqualTriangle, Desc = "路径:等边三角形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathParallelogram, Desc = "路径:平行四边形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathPentagon, Desc = "路径:五边形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPath4PointStar, Desc = "路径:四角星", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPath8PointStar, Desc = "路径:八角星", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTeardrop, Desc = "路径:泪滴形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathPointyStar, Desc = "路径:尖角星", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCurvedSquare, Desc = "路径:圆角正方形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCurvedX, Desc = "路径:弯曲的 X", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathVerticalFigure8, Desc = "路径:垂直数字 8", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCurvyStar, Desc = "路径:弯曲的星形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathLoopdeLoop, Desc = "路径:三环回路", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathBuzzsaw, Desc = "路径:圆锯", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathHorizontalFigure8, Desc = "路径:水平数字 8", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathPeanut, Desc = "路径:花生", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathFigure8Four, Desc = "路径:双八串接", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathNeutron, Desc = "路径:中子", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSwoosh, Desc = "路径:飘扬形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathBean, Desc = "路径:豆荚", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathPlus, Desc = "路径:十字形扩展", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathInvertedTriangle, Desc = "路径:三角结", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathInvertedSquare, Desc = "路径:正方形结", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathLeft, Desc = "路径:向左", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTurnRight, Desc = "路径:向右转", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathArcDown, Desc = "路径:向下弧线", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathZigzag, Desc = "路径:弯弯曲曲", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSCurve2, Desc = "路径:S 曲线 2", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSineWave, Desc = "路径:正弦波", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathBounceLeft, Desc = "路径:向左弹跳", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathDown, Desc = "路径:向下", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTurnUp, Desc = "路径:向上转", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathArcUp, Desc = "路径:向上弧线", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathHeartbeat, Desc = "路径:心跳", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSpiralRight, Desc = "路径:螺旋向右", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathWave, Desc = "路径:波浪形", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCurvyLeft, Desc = "路径:向左弯曲", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathDiagonalDownRight, Desc = "路径:对角线向右下", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTurnDown, Desc = "路径:向下转", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathArcLeft, Desc = "路径:向左弧线", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathFunnel, Desc = "路径:漏斗", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSpring, Desc = "路径:弹簧", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathBounceRight, Desc = "路径:向右弹跳", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSpiralLeft, Desc = "路径:螺旋向左", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathDiagonalUpRight, Desc = "路径:对角线向右上", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathTurnUpRight, Desc = "路径:向右上转", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathArcRight, Desc = "路径:向右弧线", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathSCurve1, Desc = "路径:S 形曲线 1", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathDecayingWave, Desc = "路径:衰减波", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathCurvyRight, Desc = "路径:向右弯曲", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathStairsDown, Desc = "路径:向下阶梯", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathUp, Desc = "路径:向上", Kind = "Path" });
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectPathRight, Desc = "路径:向右", Kind = "Path" });
            // This is the last item added. A new description must go before the ToDictionary call
            // below and must use a MsoAnimEffect value not already present, or the constructor
            // throws.
            effectDescList.Add(new AnimEffectDesc() { Type = MsoAnimEffect.msoAnimEffectMediaPlayFromBookmark, Desc = "媒体:书签", Kind = "media" });
            // The public list keeps insertion order, which suits display. The dictionary built
            // next promises no enumeration order, so enumerate the list when order matters.
            AnimEffectDescList = effectDescList;
            // The result is assigned to a Dictionary<object, ...>, so p.Type is typed object and
            // every key is a boxed enum. Boxed enums compare equal only when both the enum type
            // and the value match. A lookup therefore needs a MsoAnimEffect; an int or a
            // MsoAnimType with the same number finds nothing. ToDictionary throws
            // ArgumentException on a repeated key, so listing one effect twice breaks type
            // initialization.
            AnimEffectDescDict = AnimEffectDescList.ToDictionary(p => p.Type);


            //EffectBehavior初始化
            var behaviorDescList = new List<AnimEffectDesc>();
            //单效果行为
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeProperty, Desc = "属性" });
            // Behavior entries set only Type and Desc and leave Kind unassigned.
            // InitDictAnimEffkindEffect reads only AnimEffectDescDict, so these entries never
            // reach the kind lists.
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeSet, Desc = "设置" });
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeMotion, Desc = "路径" });
            // Desc here reads the same as the Zoom effect's Desc. Desc text is not unique across
            // the effect and behavior tables.
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeScale, Desc = "缩放" });
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeRotation, Desc = "旋转" });
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeColor, Desc = "颜色" });
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeFilter, Desc = "滤镜" });
            behaviorDescList.Add(new AnimEffectDesc() { Type = MsoAnimType.msoAnimTypeCommand, Desc = "命令" });
            // The behavior list is kept apart from AnimEffectDescList, so the two can be
            // enumerated separately. Its order is the order written above.
            AnimBehaviorDescList = behaviorDescList;
            // The keys are boxed MsoAnimType values, so a lookup needs a MsoAnimType, and a
            // MsoAnimEffect with an equal number never matches. The duplicate rule above applies
            // here too: two entries with one MsoAnimType make ToDictionary throw during type
            // initialization.
            AnimBehaviorDescDict = AnimBehaviorDescList.ToDictionary(p => p.Type);

            #region 动画类型
            // Holds the Type objects of sixteen NetOffice animation enums, in the order written,
            // exposed through ListMsoAnimEnum. A caller can pass each one to Enum.GetValues or
            // Enum.GetNames. MsoAnimationType and MsoAnimType are both listed as distinct types.
            // Nothing checks for repeats, so adding a type twice would just list it twice.
            _listMsoAnimEnum = new List<Type>()
                {
                    typeof(MsoAnimAccumulate),                  //动画累积
                    typeof(MsoAnimAdditive),                    //动画相加
                    typeof(MsoAnimAfterEffect),                 //效果后的行为
                    typeof(MsoAnimateByLevel),                  //动画级别
                    typeof(MsoAnimationType),                   //动画类型
                    typeof(MsoAnimCommandType),                 //命令类型
                    typeof(MsoAnimDirection),                   //方向
                    typeof(MsoAnimEffect),                      //效果
                    typeof(MsoAnimEffectAfter),                 //效果后的行为
                    typeof(MsoAnimEffectRestart),               //动画行为计时
                    typeof(MsoAnimFilterEffectSubtype),         //滤镜效果子类型
                    typeof(MsoAnimFilterEffectType),            //滤镜效果类型
                    typeof(MsoAnimProperty),                    //属性
                    typeof(MsoAnimTextUnitEffect),              //文本单位效果
                    typeof(MsoAnimTriggerType),                 //动画触发方式
                    typeof(MsoAnimType),                        //动画类型
                };
            #endregion

            #region 动画效果对应方向字典

            // Maps sixteen effects to the directions this table allows for each. Any other effect,
            // including every Emphasis and Path effect and entry effects such as Appear, has no
            // key here, and the indexer throws KeyNotFoundException for it, so use TryGetValue or
            // ContainsKey. Inner lists keep the order written; Fly's list, for example, runs Down,
            // DownLeft, Left, UpLeft, Up, UpRight, Right, DownRight, which is clockwise starting
            // from Down.
            dictEffect_AnimDirection = new Dictionary<MsoAnimEffect, List<MsoAnimDirection>>() 
            {
                {   MsoAnimEffect.msoAnimEffectBlinds,
                        new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontal,
                                 MsoAnimDirection.msoAnimDirectionVertical}
                },
                {   MsoAnimEffect.msoAnimEffectWipe,
                        new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionDown,
                                 MsoAnimDirection.msoAnimDirectionLeft,
                                 MsoAnimDirection.msoAnimDirectionRight,
                                 MsoAnimDirection.msoAnimDirectionUp}
                },
                {   MsoAnimEffect.msoAnimEffectFly,
                        new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionDown,
                                 MsoAnimDirection.msoAnimDirectionDownLeft,
                                 MsoAnimDirection.msoAnimDirectionLeft,
                                 MsoAnimDirection.msoAnimDirectionUpLeft,
                                 MsoAnimDirection.msoAnimDirectionUp,
                                 MsoAnimDirection.msoAnimDirectionUpRight,
                                 MsoAnimDirection.msoAnimDirectionRight,
                                 MsoAnimDirection.msoAnimDirectionDownRight}
                },
                {   MsoAnimEffect.msoAnimEffectBox,
                        new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionOut}
                },
                {   MsoAnimEffect.msoAnimEffectStrips,
                   new List<MsoAnimDirection>()
                                 {MsoAnimDirection.msoAnimDirectionDownLeft,
                                  MsoAnimDirection.msoAnimDirectionUpLeft,
                                  MsoAnimDirection.msoAnimDirectionDownRight,
                                  MsoAnimDirection.msoAnimDirectionUpRight}
                },
                {   MsoAnimEffect.msoAnimEffectDiamond,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionOut}
                },
                {   MsoAnimEffect.msoAnimEffectSplit,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontalIn,
                                 MsoAnimDirection.msoAnimDirectionHorizontalOut,
                                 MsoAnimDirection.msoAnimDirectionVerticalIn,
                                 MsoAnimDirection.msoAnimDirectionVerticalOut}
                },
                {   MsoAnimEffect.msoAnimEffectCheckerboard,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontal,
                                 MsoAnimDirection.msoAnimDirectionVertical}
                },
                {   MsoAnimEffect.msoAnimEffectPeek,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionDown,
                                 MsoAnimDirection.msoAnimDirectionLeft,
                                 MsoAnimDirection.msoAnimDirectionRight,
                                 MsoAnimDirection.msoAnimDirectionUp}
                },
                {   MsoAnimEffect.msoAnimEffectPlus,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionOut}
                },
                {   MsoAnimEffect.msoAnimEffectRandomBars,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontal,
                                 MsoAnimDirection.msoAnimDirectionVertical}
                },
                {   MsoAnimEffect.msoAnimEffectCircle,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionOut}
                },
                {   MsoAnimEffect.msoAnimEffectStretch,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontal,
                                 MsoAnimDirection.msoAnimDirectionDown,
                                 MsoAnimDirection.msoAnimDirectionLeft,
                                 MsoAnimDirection.msoAnimDirectionRight,
                                 MsoAnimDirection.msoAnimDirectionUp}
                },
                {   MsoAnimEffect.msoAnimEffectSwivel,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionHorizontal,
                                 MsoAnimDirection.msoAnimDirectionVertical}
                },
                {   MsoAnimEffect.msoAnimEffectZoom,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionInCenter,
                                 MsoAnimDirection.msoAnimDirectionInSlightly,
                                 MsoAnimDirection.msoAnimDirectionOut,
                                 MsoAnimDirection.msoAnimDirectionOutBottom,
                                 MsoAnimDirection.msoAnimDirectionOutSlightly}
                }
                ,{   MsoAnimEffect.msoAnimEffectFadedZoom,
                            new List<MsoAnimDirection>()
                                {MsoAnimDirection.msoAnimDirectionIn,
                                 MsoAnimDirection.msoAnimDirectionInCenter}
                }
                };

            #endregion

            #region 动画属性字典

            // Holds a single entry, msoAnimY, whose DescType sets only _id, to 1, so its _desc
            // stays null. _dictAnimProperty gives msoAnimY the _id 2 and a text, so the two tables
            // disagree on the id of the same property.
            test = new Dictionary<MsoAnimProperty, DescType>()
                {
                    {MsoAnimProperty.msoAnimY,new DescType(){_id=1}},
                    
                };
            #endregion

            #region 动画触发方式字典
            // Ids run 0 to 5 in the order written. Mixed alone gets -1, outside that range, so a
            // check for a negative _id singles it out. Every trigger listed here has a _desc,
            // unlike the kind table further down.
            _dictAnimTriggerType = new Dictionary<MsoAnimTriggerType, DescType>()
                {
                    {MsoAnimTriggerType.msoAnimTriggerNone,new DescType(){_desc="无",_id=0}},
                    {MsoAnimTriggerType.msoAnimTriggerOnPageClick,new DescType(){_desc="单击时",_id=1}},
                    {MsoAnimTriggerType.msoAnimTriggerWithPrevious,new DescType(){_desc="与上一动画同时",_id=2}},
                    {MsoAnimTriggerType.msoAnimTriggerAfterPrevious,new DescType(){_desc="上一动画之后",_id=3}},
                    {MsoAnimTriggerType.msoAnimTriggerOnShapeClick,new DescType(){_desc="形状触发器",_id=4}},
                    {MsoAnimTriggerType.msoAnimTriggerOnMediaBookmark,new DescType(){_desc="多媒体触发器",_id=5}},
                    {MsoAnimTriggerType.msoAnimTriggerMixed,new DescType(){_desc="混合型",_id=-1}}
                };


            #endregion

            #region 动画属性字典

            // The _id values fall into three bands. 0 to 8 are general properties, 100 to 117 are
            // text font and bullet properties, and 1000 to 1015 are shape picture, fill, line and
            // shadow properties. A new entry keeps its group by taking the next free id in its
            // band. The bracketed prefix in each _desc names the same group, except for None and
            // Visibility, which have none. A property with no entry makes the indexer throw
            // KeyNotFoundException, so TryGetValue suits values read from a live effect.
            _dictAnimProperty = new Dictionary<MsoAnimProperty, DescType>()
                {
                    {MsoAnimProperty.msoAnimNone,new DescType(){_desc="无",_id=0}},
                    {MsoAnimProperty.msoAnimX,new DescType(){_desc="【坐标】X",_id=1}},
                    {MsoAnimProperty.msoAnimY,new DescType(){_desc="【坐标】Y",_id=2}},
                    {MsoAnimProperty.msoAnimWidth,new DescType(){_desc="【坐标】宽度",_id=3}},
                    {MsoAnimProperty.msoAnimHeight,new DescType(){_desc="【坐标】高度",_id=4}},
                    {MsoAnimProperty.msoAnimOpacity,new DescType(){_desc="【色彩】透明度",_id=5}},
                    {MsoAnimProperty.msoAnimRotation,new DescType(){_desc="【常规】旋转",_id=6}},
                    {MsoAnimProperty.msoAnimColor,new DescType(){_desc="【色彩】颜色",_id=7}},
                    {MsoAnimProperty.msoAnimVisibility,new DescType(){_desc="可见性",_id=8}},
                    {MsoAnimProperty.msoAnimTextFontBold,new DescType(){_desc="【文本-字体】加粗",_id=100}},
                    {MsoAnimProperty.msoAnimTextFontColor,new DescType(){_desc="【文本-字体】颜色",_id=101}},
                    {MsoAnimProperty.msoAnimTextFontEmboss,new DescType(){_desc="【文本-字体】阳文",_id=102}},
                    {MsoAnimProperty.msoAnimTextFontItalic,new DescType(){_desc="【文本-字体】斜体",_id=103}},
                    {MsoAnimProperty.msoAnimTextFontName,new DescType(){_desc="【文本-字体】字体名称",_id=104}},
                    {MsoAnimProperty.msoAnimTextFontShadow,new DescType(){_desc="【文本-字体】阴影",_id=105}},
                    {MsoAnimProperty.msoAnimTextFontSize,new DescType(){_desc="【文本-字体】字号大小",_id=106}},
                    {MsoAnimProperty.msoAnimTextFontSubscript,new DescType(){_desc="【文本-字体】下标",_id=107}},
                    {MsoAnimProperty.msoAnimTextFontSuperscript,new DescType(){_desc="【文本-字体】上标",_id=108}},
                    {MsoAnimProperty.msoAnimTextFontUnderline,new DescType(){_desc="【文本-字体】下划线",_id=109}},
                    {MsoAnimProperty.msoAnimTextFontStrikeThrough,new DescType(){_desc="【文本-字体】删除线",_id=110}},
                    {MsoAnimProperty.msoAnimTextBulletCharacter,new DescType(){_desc="【文本-符号】字符",_id=111}},
                    {MsoAnimProperty.msoAnimTextBulletFontName,new DescType(){_desc="【文本-符号】字体",_id=112}},
                    {MsoAnimProperty.msoAnimTextBulletNumber,new DescType(){_desc="【文本-符号】编号",_id=113}},
                    {MsoAnimProperty.msoAnimTextBulletColor,new DescType(){_desc="【文本-符号】颜色",_id=114}},
                    {MsoAnimProperty.msoAnimTextBulletRelativeSize,new DescType(){_desc="【文本-符号】相对大小",_id=115}},
                    {MsoAnimProperty.msoAnimTextBulletStyle,new DescType(){_desc="【文本-符号】样式",_id=116}},
                    {MsoAnimProperty.msoAnimTextBulletType,new DescType(){_desc="【文本-符号】类型",_id=117}},
                    {MsoAnimProperty.msoAnimShapePictureContrast,new DescType(){_desc="【形状-图片】对比度",_id=1000}},
                    {MsoAnimProperty.msoAnimShapePictureBrightness,new DescType(){_desc="【形状-图片】亮度",_id=1001}},
                    {MsoAnimProperty.msoAnimShapePictureGamma,new DescType(){_desc="【形状-图片】灰度系数",_id=1002}},
                    {MsoAnimProperty.msoAnimShapePictureGrayscale,new DescType(){_desc="【形状-图片】灰度",_id=1003}},
                    {MsoAnimProperty.msoAnimShapeFillOn,new DescType(){_desc="【形状-填充】设置填充",_id=1004}},
                    {MsoAnimProperty.msoAnimShapeFillColor,new DescType(){_desc="【形状-填充】填充色",_id=1005}},
                    {MsoAnimProperty.msoAnimShapeFillOpacity,new DescType(){_desc="【形状-填充】透明度",_id=1006}},
                    {MsoAnimProperty.msoAnimShapeFillBackColor,new DescType(){_desc="【形状-填充】背景色",_id=1007}},
                    {MsoAnimProperty.msoAnimShapeLineOn,new DescType(){_desc="【形状-线条】设置线条",_id=1008}},
                    {MsoAnimProperty.msoAnimShapeLineColor,new DescType(){_desc="【形状-线条】线条颜色",_id=1009}},
                    {MsoAnimProperty.msoAnimShapeShadowOn,new DescType(){_desc="【形状-阴影】设置阴影",_id=1010}},
                    {MsoAnimProperty.msoAnimShapeShadowType,new DescType(){_desc="【形状-阴影】类型",_id=1011}},
                    {MsoAnimProperty.msoAnimShapeShadowColor,new DescType(){_desc="【形状-阴影】颜色",_id=1012}},
                    {MsoAnimProperty.msoAnimShapeShadowOpacity,new DescType(){_desc="【形状-阴影】透明度",_id=1013}},
                    {MsoAnimProperty.msoAnimShapeShadowOffsetX,new DescType(){_desc="【形状-阴影】偏移量 X",_id=1014}},
                    {MsoAnimProperty.msoAnimShapeShadowOffsetY,new DescType(){_desc="【形状-阴影】偏移量 Y",_id=1015}},
                
                };
            #endregion
                

            #region 动画行为计时字典

            // Three restart modes, numbered 1 to 3 in the order written. No entry uses _id 0, so 0
            // can stand for "not found" when reading through TryGetValue with a default.
            _dictAnimEffectRestart = new Dictionary<MsoAnimEffectRestart, DescType>()
                {
                    {MsoAnimEffectRestart.msoAnimEffectRestartAlways,new DescType(){_desc="总是重新启动",_id=1}},
                    {MsoAnimEffectRestart.msoAnimEffectRestartWhenOff,new DescType(){_desc="动画关闭时",_id=2}},
                    {MsoAnimEffectRestart.msoAnimEffectRestartNever,new DescType(){_desc="永不重新启动",_id=3}},
                };
            #endregion

            #region 动画类别字典

            // Only _desc is set, so all five kinds share the default _id of 0, and the id cannot
            // tell kinds apart; go by the AnimEffectKind key. No Kind string in AnimEffectDescList
            // is "Exit". The Exit names are the "Enter" names, copied over by
            // InitDictAnimEffkindEffect.
            _dictAnimEffectKind = new Dictionary<AnimEffectKind, DescType>()
                {
                    {AnimEffectKind.Enter,new DescType(){_desc="进入"}},
                    {AnimEffectKind.Emphasis,new DescType(){_desc="强调"}},
                    {AnimEffectKind.Exit,new DescType(){_desc="退出"}},
                    {AnimEffectKind.Path,new DescType(){_desc="路径"}},
                    {AnimEffectKind.Custom,new DescType(){_desc="自定义"}},
                };
            #endregion

            #region 动画类别动画效果字典
            // Starts with one empty list per kind, so InitDictAnimEffkindEffect can Add through
            // the indexer without creating lists. Until that method runs, every list stays empty.
            // These five keys must cover every kind the method writes to, or its indexer would
            // throw.
            _dictAnimEffkindEffect = new Dictionary<AnimEffectKind, List<string>>()
            {
                {AnimEffectKind.Enter,new List<string>()},
                {AnimEffectKind.Emphasis,new List<string>()},
                {AnimEffectKind.Exit,new List<string>()},
                {AnimEffectKind.Path,new List<string>()},
                {AnimEffectKind.Custom,new List<string>()}
            };

            
            #endregion

            #region 动画方向字典

            // Ids 0 to 44 follow the order written, one per direction. The descriptions are not
            // unique: Down and Bottom share one text, as do DownRight with BottomRight and
            // DownLeft with BottomLeft. Mapping a description back to a direction is therefore
            // ambiguous; go by key or _id instead.
            _dictAnimDirection = new Dictionary<MsoAnimDirection, DescType>()
                {
                    {MsoAnimDirection.msoAnimDirectionNone,new DescType(){_desc="无",_id=0}},
                    {MsoAnimDirection.msoAnimDirectionUp,new DescType(){_desc="上移",_id=1}},
                    {MsoAnimDirection.msoAnimDirectionRight,new DescType(){_desc="移动到右侧",_id=2}},
                    {MsoAnimDirection.msoAnimDirectionDown,new DescType(){_desc="向下",_id=3}},
                    {MsoAnimDirection.msoAnimDirectionLeft,new DescType(){_desc="从左出现",_id=4}},
                    {MsoAnimDirection.msoAnimDirectionOrdinalMask,new DescType(){_desc="顺序遮盖",_id=5}},
                    {MsoAnimDirection.msoAnimDirectionUpLeft,new DescType(){_desc="上移到左侧",_id=6}},
                    {MsoAnimDirection.msoAnimDirectionUpRight,new DescType(){_desc="上移到右侧",_id=7}},
                    {MsoAnimDirection.msoAnimDirectionDownRight,new DescType(){_desc="向右下",_id=8}},
                    {MsoAnimDirection.msoAnimDirectionDownLeft,new DescType(){_desc="向左下",_id=9}},
                    {MsoAnimDirection.msoAnimDirectionTop,new DescType(){_desc="移动到顶部",_id=10}},
                    {MsoAnimDirection.msoAnimDirectionBottom,new DescType(){_desc="向下",_id=11}},
                    {MsoAnimDirection.msoAnimDirectionTopLeft,new DescType(){_desc="移动到左上方",_id=12}},
                    {MsoAnimDirection.msoAnimDirectionTopRight,new DescType(){_desc="移动到右上方",_id=13}},
                    {MsoAnimDirection.msoAnimDirectionBottomRight,new DescType(){_desc="向右下",_id=14}},
                    {MsoAnimDirection.msoAnimDirectionBottomLeft,new DescType(){_desc="向左下",_id=15}},
                    {MsoAnimDirection.msoAnimDirectionHorizontal,new DescType(){_desc="水平",_id=16}},
                    {MsoAnimDirection.msoAnimDirectionVertical,new DescType(){_desc="垂直移动",_id=17}},
                    {MsoAnimDirection.msoAnimDirectionAcross,new DescType(){_desc="横向",_id=18}},
                    {MsoAnimDirection.msoAnimDirectionIn,new DescType(){_desc="从外到内",_id=19}},
                    {MsoAnimDirection.msoAnimDirectionOut,new DescType(){_desc="从内到外",_id=20}},
                    {MsoAnimDirection.msoAnimDirectionClockwise,new DescType(){_desc="顺时针",_id=21}},
                    {MsoAnimDirection.msoAnimDirectionCounterclockwise,new DescType(){_desc="逆时针",_id=22}},
                    {MsoAnimDirection.msoAnimDirectionHorizontalIn,new DescType(){_desc="从外到内 水平",_id=23}},
                    {MsoAnimDirection.msoAnimDirectionHorizontalOut,new DescType(){_desc="从内到外 水平",_id=24}},
                    {MsoAnimDirection.msoAnimDirectionVerticalIn,new DescType(){_desc="垂直移入",_id=25}},
                    {MsoAnimDirection.msoAnimDirectionVerticalOut,new DescType(){_desc="垂直移出",_id=26}},
                    {MsoAnimDirection.msoAnimDirectionSlightly,new DescType(){_desc="轻微",_id=27}},
                    {MsoAnimDirection.msoAnimDirectionCenter,new DescType(){_desc="居中",_id=28}},
                    {MsoAnimDirection.msoAnimDirectionInSlightly,new DescType(){_desc="轻微放大",_id=29}},
                    {MsoAnimDirection.msoAnimDirectionInCenter,new DescType(){_desc="从中心移入",_id=30}},
                    {MsoAnimDirection.msoAnimDirectionInBottom,new DescType(){_desc="从底部移入",_id=31}},
                    {MsoAnimDirection.msoAnimDirectionOutSlightly,new DescType(){_desc="轻微缩小",_id=32}},
                    {MsoAnimDirection.msoAnimDirectionOutCenter,new DescType(){_desc="从小心移出",_id=33}},
                    {MsoAnimDirection.msoAnimDirectionOutBottom,new DescType(){_desc="从底部移出",_id=34}},
                    {MsoAnimDirection.msoAnimDirectionFontBold,new DescType(){_desc="使用加粗样式",_id=35}},
                    {MsoAnimDirection.msoAnimDirectionFontItalic,new DescType(){_desc="使用倾斜样式",_id=36}},
                    {MsoAnimDirection.msoAnimDirectionFontUnderline,new DescType(){_desc="使用下划线样式",_id=37}},
                    {MsoAnimDirection.msoAnimDirectionFontStrikethrough,new DescType(){_desc="使用删除线样式",_id=38}},
                    {MsoAnimDirection.msoAnimDirectionFontShadow,new DescType(){_desc="使用阴影样式",_id=39}},
                    {MsoAnimDirection.msoAnimDirectionFontAllCaps,new DescType(){_desc="文本全部大写",_id=40}},
                    {MsoAnimDirection.msoAnimDirectionInstant,new DescType(){_desc="立即出现",_id=41}},
                    {MsoAnimDirection.msoAnimDirectionGradual,new DescType(){_desc="逐渐",_id=42}},
                    {MsoAnimDirection.msoAnimDirectionCycleClockwise,new DescType(){_desc="顺时针循环",_id=43}},
                    {MsoAnimDirection.msoAnimDirectionCycleCounterclockwise,new DescType(){_desc="逆时针循环",_id=44}}

                };


            #endregion
        }
        /// <summary>
        /// Holder pairing a display string with an integer id. Both are mutable auto-properties,
        /// and the instances are shared through the static dictionaries, so setting either on a
        /// looked-up value changes it for every caller. An initializer that omits a property leaves
        /// its default: null for _desc, 0 for _id, as in _dictAnimEffectKind and the test table.
        /// </summary>
        public class DescType
        {
            /// <summary>
            /// Display text. It is null when an initializer leaves it out, so check for null before
            /// showing it.
            /// </summary>
            public string _desc
            {
                get;
                set;
            }
            /// <summary>
            /// Numeric id. Its meaning and range differ per dictionary, with -1 for the mixed
            /// trigger and banded values for properties, so compare ids only within one table.
            /// </summary>
            public int _id
            {
                get;
                set;
            } 
        }
        /// <summary>
        /// MsoAnim的所有枚举类型
        /// </summary>
        private static List<Type> _listMsoAnimEnum;

        /// <summary>
        /// MsoAnim的所有枚举类型
        /// </summary>
        public static List<Type> ListMsoAnimEnum
        {
            // Returns the field itself, not a copy. The property has no setter, but the list's
            // contents stay writable, and any change is seen by every caller.
            get { return _listMsoAnimEnum; }
        }

        /// <summary>
        /// 动画效果对应方向字典
        /// </summary>
        public static Dictionary<MsoAnimEffect, List<MsoAnimDirection>> dictEffect_AnimDirection;

        /// <summary>
        /// Public and writable like the other tables. It holds only one key, so a lookup for any
        /// other property through the indexer throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<MsoAnimProperty, DescType> test;

        /// <summary>
        /// 动画触发方式字典
        /// </summary>
        public static Dictionary<MsoAnimTriggerType, DescType> _dictAnimTriggerType;

        /// <summary>
        /// 动画属性字典
        /// </summary>
        public static Dictionary<MsoAnimProperty, DescType> _dictAnimProperty;

        /// <summary>
        /// 动画行为计时字典
        /// </summary>
        public static Dictionary<MsoAnimEffectRestart, DescType> _dictAnimEffectRestart;

        /// <summary>
        /// 动画类别字典
        /// </summary>
        public static Dictionary<AnimEffectKind, DescType> _dictAnimEffectKind;

        /// <summary>
        /// 动画类别下的动画效果
        /// </summary>
        public static Dictionary<AnimEffectKind, List<string>> _dictAnimEffkindEffect;

        /// <summary>
        /// 初始化动画类别下的动画效果的字典
        /// </summary>
        public static void InitDictAnimEffkindEffect()
        {
            // Enum.GetValues returns the members ordered by underlying value, so names are
            // appended in that order, not in AnimEffectDescList order. Every MsoAnimEffect member
            // needs an entry in AnimEffectDescDict: the indexer below throws KeyNotFoundException
            // for one without an entry, and names appended before that throw stay in the lists.
            // Each call appends without clearing, so a second call lists every name twice.
            foreach (MsoAnimEffect animEffect in Enum.GetValues(typeof(MsoAnimEffect)))
            {
                // The lookup works because animEffect is boxed for the object key, and a boxed
                // MsoAnimEffect equals the stored key of the same type and value. For example,
                // msoAnimEffectFly finds the entry with Kind "Enter".
                string name = AnimEffectDescDict[animEffect].Desc;
                // Kind is a plain string, so the switch below compares it exactly and
                // case-sensitively.
                string kind = AnimEffectDescDict[animEffect].Kind;
                // A Kind with no matching case, such as "media" or an unset Kind, is skipped
                // without error, and the effect appears in no list.
                switch (kind)
                {
                    // Worked case: msoAnimEffectFly has Kind "Enter", so its Desc goes into both
                    // the Enter and Exit lists. Since only this case writes to Exit, after one
                    // call the two lists hold the same names in the same order.
                    case "Enter":
                        _dictAnimEffkindEffect[AnimEffectKind.Enter].Add(name);
                        _dictAnimEffkindEffect[AnimEffectKind.Exit].Add(name);
                        break;
                    // Shimmer lands here despite its place among the entry effects, because only
                    // Kind decides.
                    case "Emphasis":
                        _dictAnimEffkindEffect[AnimEffectKind.Emphasis].Add(name);
                        break;
                    // Every motion-path entry reaches this case, each Desc carrying the shared
                    // path prefix.
                    case "Path":
                        _dictAnimEffkindEffect[AnimEffectKind.Path].Add(name);
                        break;
                    // Only msoAnimEffectCustom carries this Kind, so each call adds one name to
                    // the Custom list.
                    case "Custom":
                        _dictAnimEffkindEffect[AnimEffectKind.Custom].Add(name);
                        break;
                }
            }
        }

        /// <summary>
        /// 动画方向字典
        /// </summary>
        public static Dictionary<MsoAnimDirection, DescType> _dictAnimDirection;
    }

    
}

using WelteRo;
using NetOffice.PowerPointApi;

namespace MiriRen
{
    /// <summary>
    /// 填充目标
    /// </summary>
    public enum FillTarget
    {
        /// <summary>
        /// 形状
        /// </summary>
        Shape = 0,
        /// <summary>
        /// 外框
        /// </summary>
        Line = 1,
        /// <summary>
        /// 字体
        /// </summary>
        Font = 2
    }

    /// <summary>
    /// 附带PowerPoint形状的折线类接口
    /// </summary>
    public interface IPpShapeLine
    {
        /// <summary>
        /// 所属的形状
        /// </summary>
        Shape PpShape { get; set; }
        /// <summary>
        /// 起始线段的索引
        /// </summary>
        int StartIndex { get; set; }
        /// <summary>
        /// 结尾线段的索引
        /// </summary>
        int EndIndex { get; set; }
    }

    /// <summary>
    /// 段落类型
    /// </summary>
    public enum PpSegmentType
    {
        /// <summary>
        /// 移动到
        /// </summary>
        MoveTo = 0,
        /// <summary>
        /// 折线
        /// </summary>
        Line = 1,
        /// <summary>
        /// 控制线
        /// </summary>
        Control = 2,
        /// <summary>
        /// 平滑曲线
        /// </summary>
        CurveCorner = 4,
        /// <summary>
        /// 形状结束
        /// </summary>
        End = 8,
        /// <summary>
        /// 形状闭合
        /// </summary>
        Close = 16,
        /// <summary>
        /// 线宽
        /// </summary>
        Weight = 32,
        /// <summary>
        /// 区域
        /// </summary>
        Area = 64,
        /// <summary>
        /// 椭圆
        /// </summary>
        Ellipse = 128,
        /// <summary>
        /// 弧线
        /// </summary>
        Arc = 256
    }

    /// <summary>
    /// 顶点之间的连线的样式
    /// </summary>
    public enum YHLineJoinStyle
    {
        /// <summary>
        /// 棱台
        /// </summary>
        [EnumDescription("棱台")]
        Bevel = 2,
        /// <summary>
        /// 斜接
        /// </summary>
        [EnumDescription("斜接")]
        Miter = 3,
        /// <summary>
        /// 圆
        /// </summary>
        [EnumDescription("圆")]
        Round = 1
    }

    /// <summary>
    /// 线端帽样式
    /// </summary>
    public enum YHLineCapStyle
    {
        //
        // 摘要:
        //     线端帽类型为平。
        [EnumDescription("平")]
        msoLineCapFlat = 3,
        //
        // 摘要:
        //     线端帽类型混合。
        msoLineCapMixed = -2,
        //
        // 摘要:
        //     线端帽类型为圆。
        [EnumDescription("圆")]
        msoLineCapRound = 2,
        //
        // 摘要:
        //     线端帽类型为正方形。
        [EnumDescription("方")]
        msoLineCapSquare = 1
    }

    /// <summary>
    /// 合并命令
    /// </summary>
    public enum YHMergeCmd
    {
        /// <summary>
        /// 并集
        /// </summary>
        msoMergeCombine = 2,
        /// <summary>
        /// 剪除
        /// </summary>
        msoMergeFragment = 5,
        /// <summary>
        /// 交集
        /// </summary>
        msoMergeIntersect = 3,
        /// <summary>
        /// 拆分
        /// </summary>
        msoMergeSubstract = 4,
        /// <summary>
        /// 结合
        /// </summary>
        msoMergeUnion = 1
    }
}

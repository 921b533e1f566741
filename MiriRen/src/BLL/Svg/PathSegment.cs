/*
 * Serves as the base for one path command, holding its command text, its command type and a link
 * to the segment before it. It exposes the points that each subclass computes in GetPoints. They
 * are cached on first use, so Points, StartPoint and EndPoint share one computation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MiriRen.BLL.Svg
{
    /// <summary>  
    /// Path下级  
    /// </summary>  
    public abstract class PathSegment
    {
        /// <summary>  
        /// 上一个段落  
        /// </summary>  
        public PathSegment Prev { get; set; }
        /// <summary>  
        /// 片段的文本表达形式  
        /// </summary>  
        public string Expression { get; set; }

        /// <summary>
        /// Filled once by Points, StartPoint or EndPoint and never reset, so a later change to
        /// Expression does not refresh the points.
        /// </summary>
        List<PointF> _points = null;
        /// <summary>  
        /// 片段的定位点集合  
        /// </summary>  
        public List<PointF> Points { get { if (_points == null) _points = GetPoints(); return _points; } }
        public abstract List<PointF> GetPoints();
        /// <summary>  
        /// 片段的起点，基于抽象的Points  
        /// </summary>  
        public PointF StartPoint
        {
            get
            {
                if (_points == null) _points = GetPoints();
                // A segment whose GetPoints returns no points has no start or end, so both
                // properties throw here.
                if (_points.Count == 0) throw new Exception("该路径段没有坐标点。");
                return _points[0];
            }
        }
        /// <summary>  
        /// 片段的终点，基于抽象的Points  
        /// </summary>  
        public PointF EndPoint
        {
            get
            {
                if (_points == null) _points = GetPoints();
                if (_points.Count == 0) throw new Exception("该路径段没有坐标点。");
                // The last cached point; for points (0,0),(5,5) StartPoint gives (0,0) and this
                // gives (5,5).
                return _points[_points.Count - 1];
            }
        }
        /// <summary>  
        /// 片段类型  
        /// </summary>  
        public PathSegmentType SegmentType { get; set; }
        public PathSegment() { }
        public PathSegment(PathSegment prev)
        {
            Prev = prev;
        }
        public PathSegment(PathSegment prev, string expression)
        {
            Prev = prev;
            Expression = expression;
        }
    }
}

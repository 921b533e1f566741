// Stand-in for PowerPoint's ShapeNodes, ShapeNode and FreeformBuilder (NetOffice/PowerPoint): the nodes of a
// shape in PowerPoint's layout (1-based; a curve segment is two control points and its end point) and the
// building of freeforms.
using System;
using System.Collections.Generic;
using NetOffice.OfficeApi.Enums;

namespace NetOffice.PowerPointApi
{
    /// <summary>
    /// The nodes of a shape. Editing the nodes of an autoshape makes it a freeform, as PowerPoint does.
    /// </summary>
    public partial class ShapeNodes : COMObject
    {
        private readonly Shape _shape;

        internal ShapeNodes(Shape shape)
        {
            _shape = shape;
        }

        /// <summary>The shape.</summary>
        public object Parent
        {
            get { return _shape; }
        }

        public int Count
        {
            get { return _shape.GetPathNodes().Count; }
        }

        /// <summary>The node at the 1-based index.</summary>
        public ShapeNode this[object index]
        {
            get
            {
                List<PathNode> nodes = _shape.GetPathNodes();
                return new ShapeNode(nodes[Geometry.CheckIndex(nodes, Convert.ToInt32(index))]);
            }
        }

        /// <summary>
        /// Inserts a segment after the node at the index, ending at (x1, y1).
        /// </summary>
        public void Insert(int index, MsoSegmentType segmentType, MsoEditingType editingType, float x1, float y1)
        {
            Insert(index, segmentType, editingType, x1, y1, null, null, null, null);
        }

        public void Insert(int index, MsoSegmentType segmentType, MsoEditingType editingType, float x1, float y1, object x2, object y2)
        {
            Insert(index, segmentType, editingType, x1, y1, x2, y2, null, null);
        }

        /// <summary>
        /// Inserts a segment after the node at the index: a curve with x2..y3 is its control points (x1, y1),
        /// (x2, y2) and end point (x3, y3).
        /// </summary>
        public void Insert(int index, MsoSegmentType segmentType, MsoEditingType editingType, float x1, float y1, object x2, object y2, object x3, object y3)
        {
            Geometry.Insert(_shape.GetEditablePath(), index, segmentType, editingType, x1, y1, x2, y2, x3, y3);
        }

        public void Delete(int index)
        {
            Geometry.Delete(_shape.GetEditablePath(), index);
        }

        /// <summary>
        /// Moves the node at the index to (x1, y1), in the shape's unrotated, unflipped frame.
        /// </summary>
        public void SetPosition(int index, float x1, float y1)
        {
            if (_shape.Type == MsoShapeType.msoLine)
            {
                _shape.SetLineNode(index, x1, y1);
                return;
            }
            List<PathNode> nodes = _shape.GetEditablePath();
            PathNode node = nodes[Geometry.CheckIndex(nodes, index)];
            node.X = x1;
            node.Y = y1;
        }

        public void SetSegmentType(int index, MsoSegmentType segmentType)
        {
            Geometry.SetSegmentType(_shape.GetEditablePath(), index, segmentType);
        }
    }

    /// <summary>
    /// A node as read from ShapeNodes.
    /// </summary>
    public partial class ShapeNode : COMObject
    {
        private readonly float _x;
        private readonly float _y;
        private readonly MsoSegmentType _segmentType;

        internal ShapeNode(PathNode node)
        {
            _x = (float)node.X;
            _y = (float)node.Y;
            _segmentType = node.Segment;
        }

        /// <summary>
        /// The point as PowerPoint gives it: a float[1..1, 1..2] array ([1, 1] is x, [1, 2] is y).
        /// </summary>
        public object Points
        {
            get
            {
                Array points = Array.CreateInstance(typeof(float), new[] { 1, 2 }, new[] { 1, 1 });
                points.SetValue(_x, 1, 1);
                points.SetValue(_y, 1, 2);
                return points;
            }
        }

        /// <summary>The type of the segment the node belongs to (line for the first node).</summary>
        public MsoSegmentType SegmentType
        {
            get { return _segmentType; }
        }
    }

    /// <summary>
    /// Collects the nodes of a new freeform.
    /// </summary>
    public partial class FreeformBuilder : COMObject
    {
        private readonly Shapes _shapes;
        private readonly List<PathNode> _nodes = new List<PathNode>();

        internal FreeformBuilder(Shapes shapes, MsoEditingType editingType, float x1, float y1)
        {
            _shapes = shapes;
            _nodes.Add(new PathNode(x1, y1, MsoSegmentType.msoSegmentLine, editingType, false, true));
        }

        public void AddNodes(MsoSegmentType segmentType, MsoEditingType editingType, float x1, float y1)
        {
            AddNodes(segmentType, editingType, x1, y1, null, null, null, null);
        }

        /// <summary>
        /// Adds a segment from the last node: a curve with x2..y3 is its control points (x1, y1), (x2, y2) and end
        /// point (x3, y3); a curve without them ends at (x1, y1).
        /// </summary>
        public void AddNodes(MsoSegmentType segmentType, MsoEditingType editingType, float x1, float y1, object x2, object y2, object x3, object y3)
        {
            _nodes.AddRange(Geometry.SegmentNodes(_nodes[_nodes.Count - 1], segmentType, editingType, x1, y1, x2, y2, x3, y3));
        }

        /// <summary>
        /// Adds the freeform to the slide, at the front; it is closed when it ends on its start point.
        /// </summary>
        public Shape ConvertToShape()
        {
            if (_nodes.Count < 2) throw new System.Runtime.InteropServices.COMException("A freeform needs at least two nodes.");
            return _shapes.AddFreeform(_nodes.ConvertAll(n => n.Clone()));
        }
    }
}

// Stand-in for PowerPoint's ShapeRange (NetOffice/PowerPoint): a set of shapes of one slide, as the selection,
// Duplicate, Ungroup and Paste give them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;

namespace NetOffice.PowerPointApi
{
    public partial class ShapeRange : COMObject, IEnumerable<Shape>
    {
        internal ShapeRange(Slide slide, IEnumerable<Shape> shapes)
        {
            Slide = slide;
            Items = shapes.ToList();
        }

        internal Slide Slide { get; private set; }

        internal List<Shape> Items { get; private set; }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>The shape at the 1-based index.</summary>
        public Shape this[object index]
        {
            get { return Items[Geometry.CheckIndex(Items, Convert.ToInt32(index))]; }
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>The fill of the first shape.</summary>
        public FillFormat Fill
        {
            get { return this[1].Fill; }
        }

        /// <summary>
        /// Lines the shapes up on the leftmost left or topmost top (relativeTo msoTrue: on the slide's edge).
        /// </summary>
        public void Align(MsoAlignCmd alignCmd, MsoTriState relativeTo)
        {
            bool toSlide = relativeTo == MsoTriState.msoTrue;
            if (alignCmd == MsoAlignCmd.msoAlignLefts)
            {
                float left = toSlide ? 0 : Items.Min(s => s.Left);
                Items.ForEach(s => s.Left = left);
            }
            else if (alignCmd == MsoAlignCmd.msoAlignTops)
            {
                float top = toSlide ? 0 : Items.Min(s => s.Top);
                Items.ForEach(s => s.Top = top);
            }
        }

        /// <summary>
        /// Duplicates each shape; the copies in the range's order.
        /// </summary>
        public ShapeRange Duplicate()
        {
            return new ShapeRange(Slide, Items.Select(s => s.Duplicate()[1]).ToList());
        }

        /// <summary>
        /// Groups the shapes; the group takes the z-order of the frontmost.
        /// </summary>
        public Shape Group()
        {
            return Shape.GroupShapes(Items);
        }

        public void Copy()
        {
            ClipboardPackage.CopyShapes(Items);
        }

        public void Export(string pathName, PpShapeFormat filter)
        {
            Renderer.ExportShapes(Items, pathName);
        }

        public void MergeShapes(MsoMergeCmd mergeCmd, object primaryShape)
        {
            Merge(mergeCmd, primaryShape as Shape);
        }
    }
}

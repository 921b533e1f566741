/*
 * Extension methods over the NetOffice PowerPoint object model. They copy 1-based COM collections
 * into 0-based Lists, iterate them, and group, merge, convert, clone and restyle shapes. They also
 * export a slide image after turning text-bearing shapes into pictures, measure lines and curves,
 * place nodes while allowing for rotation and flip, and read join and cap styles from a shape's
 * XML. Many methods work by selecting shapes and then acting on the active window's
 * Selection.ShapeRange. Those methods replace the user's selection and need an active window whose
 * view holds the shapes. Length builds on GetMsoLinePoints and CloneFreeformFrom, and
 * ConvertToFreeform and CloneFreeformFrom use the same node edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;
using WelteRo;
using MiriRen.BLL;
using System.Xml.Linq;
using Ionic;

namespace MiriRen
{
    /// <summary>
    /// 有关 Microsoft PowerPoint 对象扩展方法
    /// </summary>
    public static class PpExtensions
    {
        /// <summary>
        /// Static field initialiser: this reads Addin.app once, when the class is first used, and
        /// keeps that reference for the selection-based methods below; some methods read Addin.app
        /// directly instead.
        /// </summary>
        private static NetOffice.PowerPointApi.Application app = Addin.app;

        #region 检查属性存在性

        /// <summary>
        /// 检查当前Shpae对象是否存在
        /// </summary>
        /// <param name="shape">形状</param>
        /// <returns></returns>
        public static bool Exists(this Shape shape)
        {
            bool result;
            // Reading Id on a deleted or detached COM shape throws, so any exception means the
            // shape does not exist. An Id of zero or below also gives false.
            try { result = shape.Id > 0; }
            catch { result = false; }
            return result;
        }

        #endregion

        #region 对集合进行遍历处理，对遍历到的对象应用操作动作

        /// <summary>
        /// 对集合中的每个形状进行遍历，并对遍历到的对象应用操作动作
        /// </summary>
        /// <param name="shaperange">形状集合</param>
        /// <param name="act">要应用到形状对象的动作</param>
        /// <param name="startIndex">要进行遍历的起始形状索引</param>
        /// <param name="endIndex">要进行遍历的终止形状索引</param>
        public static void Foreach(this ShapeRange shaperange, Action<Shape> act, int startIndex = 1, int endIndex = 0)
        {
            try
            {
                // An endIndex of 0 means "up to Count", and startIndex defaults to 1 because COM
                // collections are 1-based. The loop bound is inclusive, so a range of 4 shapes
                // with the defaults calls act on indexes 1, 2, 3 and 4. An exception from act or
                // the indexer stops the loop and is rethrown to the caller.
                if (endIndex == 0) endIndex = shaperange.Count;
                for (int i = startIndex; i <= endIndex; i++) { act(shaperange[i]); }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 对集合中的每个形状进行遍历，并对遍历到的对象应用操作动作
        /// </summary>
        /// <param name="shapes">形状集合</param>
        /// <param name="act">要应用到形状对象的动作</param>
        /// <param name="startIndex">要进行遍历的起始形状索引</param>
        /// <param name="endIndex">要进行遍历的终止形状索引</param>
        public static void Foreach(this Shapes shapes, Action<Shape> act, int startIndex = 1, int endIndex = 0)
        {
            try
            {
                // Same range rule as the ShapeRange overload: endIndex 0 becomes shapes.Count, and
                // indexes run inclusively from startIndex.
                if (endIndex == 0) endIndex = shapes.Count;
                for (int i = startIndex; i <= endIndex; i++) { act(shapes[i]); }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// 对集合中的每个形状进行遍历，并对遍历到的对象应用操作动作
        /// </summary>
        /// <param name="shapes">形状列表</param>
        /// <param name="act">要应用到形状对象的动作</param>
        /// <param name="startIndex">要进行遍历的起始形状索引</param>
        /// <param name="endIndex">要进行遍历的终止形状索引</param>
        public static void Foreach2(this List<Shape> shapes, Action<Shape> act, int endIndex = 0, int startIndex = 0)
        {
            try
            {
                // Unlike the COM overloads, this works on a 0-based List. endIndex comes before
                // startIndex in the parameter list, and an endIndex of 0 means the last element.
                // The walk runs backward, so act may remove the current item from the list without
                // shifting items still to be visited. For 3 items the indexes are 2, 1, 0. An
                // empty list gives endIndex -1, and act never runs.
                if (endIndex == 0) endIndex = shapes.Count - 1;
                for (int i = endIndex; i >= startIndex; i--) { act(shapes[i]); }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion

        #region 各种类型形状集合的List化

        /// <summary>
        /// List化：将幻灯片集合转换为幻灯片列表
        /// </summary>
        /// <param name="slides">幻灯片集合</param>
        /// <param name="startIndex">要添加的起始幻灯片索引</param>
        /// <param name="endIndex">要添加的终止幻灯片索引</param>
        /// <returns>幻灯片列表</returns>
        public static List<Slide> ToList(this Slides slides, int startIndex = 1, int endIndex = 0)
        {
            // The endIndex 0 default is replaced by Count, and slides startIndex..endIndex are
            // added inclusively. The returned List is 0-based, so list[0] is slide startIndex.
            if (endIndex == 0) endIndex = slides.Count;
            List<Slide> list = new List<Slide>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(slides[i]);
            }
            return list;
        }

        /// <summary>
        /// List化：将幻灯片集合转换为幻灯片列表
        /// </summary>
        /// <param name="slideRange">幻灯片集合</param>
        /// <param name="startIndex">要添加的起始幻灯片索引</param>
        /// <param name="endIndex">要添加的终止幻灯片索引</param>
        /// <returns>幻灯片列表</returns>
        public static List<Slide> ToList(this SlideRange slideRange, int startIndex = 1, int endIndex = 0)
        {
            // Same inclusive 1-based range copy as for Slides, applied to a SlideRange.
            if (endIndex == 0) endIndex = slideRange.Count;
            List<Slide> list = new List<Slide>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(slideRange[i]);
            }
            return list;
        }
        
        /// <summary>
        /// List化：将形状集合转换为形状列表
        /// </summary>
        /// <param name="shapes">形状集合</param>
        /// <param name="startIndex">要添加的起始形状索引</param>
        /// <param name="endIndex">要添加的终止形状索引</param>
        /// <returns>形状列表</returns>
        public static List<Shape> ToList(this Shapes shapes, int startIndex = 1, int endIndex = 0)
        {
            // Copies shapes startIndex..endIndex of the Shapes collection in index order. endIndex
            // 0 means all remaining shapes.
            if (endIndex == 0) endIndex = shapes.Count;
            List<Shape> list = new List<Shape>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(shapes[i]);
            }
            return list;
        }

        /// <summary>
        /// List化：将组合形状集转换为形状列表
        /// </summary>
        /// <param name="group">组合形状集</param>
        /// <param name="startIndex">要添加的起始形状索引</param>
        /// <param name="endIndex">要添加的终止形状索引</param>
        /// <returns>形状列表</returns>
        public static List<Shape> ToList(this GroupShapes group, int startIndex = 1, int endIndex = 0)
        {
            // Copies the members of a group, not the group shape itself, using the same inclusive
            // range rule.
            if (endIndex == 0) endIndex = group.Count;
            List<Shape> list = new List<Shape>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(group[i]);
            }
            return list;
        }

        /// <summary>
        /// List化：将形状范围集合转换为形状列表
        /// </summary>
        /// <param name="shaperange">形状范围集合</param>
        /// <param name="startIndex">要添加的起始形状索引</param>
        /// <param name="endIndex">要添加的终止形状索引</param>
        /// <returns>形状列表</returns>
        public static List<Shape> ToList(this ShapeRange shaperange, int startIndex = 1, int endIndex = 0)
        {
            // Same range copy for a ShapeRange; the result is an independent List that later
            // changes to the range do not resize.
            if (endIndex == 0) endIndex = shaperange.Count;
            List<Shape> list = new List<Shape>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(shaperange[i]);
            }
            return list;
        }

        /// <summary>
        /// List化：将选中的形状集合转换为形状列表（如果存在子选择范围，则仅使用子选择范围的集合）
        /// </summary>
        /// <param name="selection">选择对象</param>
        /// <param name="startIndex">要添加的起始形状索引</param>
        /// <param name="endIndex">要添加的终止形状索引</param>
        /// <returns>形状列表</returns>
        public static List<Shape> ToShapeListWithChild(this Selection selection, int startIndex = 1, int endIndex = 0)
        {
            // Any selection that is not of shapes (text, slides or nothing) yields an empty list
            // instead of throwing.
            if (selection.Type != PpSelectionType.ppSelectionShapes) return new List<Shape>();
            ShapeRange shapes = selection.ShapeRange;
            // When shapes inside a group are selected, the child range holds just those members,
            // so the list contains them rather than the whole group.
            if (selection.HasChildShapeRange)
            {
                shapes = selection.ChildShapeRange;
            }
            if (endIndex == 0) endIndex = shapes.Count;
            List<Shape> list = new List<Shape>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(shapes[i]);
            }
            return list;
        }

        /// <summary>
        /// List化：将形状节点集合转换为形状节点列表
        /// </summary>
        public static List<ShapeNode> ToList(this ShapeNodes nodes)
        {
            // Always copies every node from 1 to Count; there is no range argument here.
            List<ShapeNode> nodelist = new List<ShapeNode>();
            for (int i = 1; i <= nodes.Count; i++)
            {
                nodelist.Add(nodes[i]);
            }
            return nodelist;
        }

        #endregion

        #region 形状列表的一系列处理

        #region 选择相关扩展
        /// <summary>
        /// 对列表中的形状编组，返回组合对象
        /// 组合时，会取出列表中第一个setp对象做代表执行group方法
        /// </summary>
        /// <param name="shapes">形状列表</param>
        /// <returns>编组得到的Shape对象</returns>
        public static Shape Group(this List<Shape> shapes)
        {
            // An empty list throws. A single shape is returned as is, because there is nothing to
            // group it with.
            if (shapes.Count == 0)
                throw new Exception("传入的形状列表不包含任何对象");
            if (shapes.Count == 1)
                return shapes[0];
            // The first Select replaces the current selection, and each later Select(msoFalse)
            // adds to it. The selection then holds exactly the listed shapes, and grouping the
            // active selection groups them.
            shapes[0].Select();
            for (int i = 1; i < shapes.Count; i++)
            {
                shapes[i].Select(MsoTriState.msoFalse);
            }
            return app.ActiveWindow.Selection.ShapeRange.Group();
        }

        /// <summary>
        /// 选择形状列表中的所有形状
        /// 参数replaced仅在PowerPoint2013中起作用，具体参考如下网址
        /// http://support.microsoft.com/kb/2812602/zh-cn
        /// </summary>
        /// <param name="shapes">形状列表</param>
        /// <param name="replaced">如果对象替换当前选择的形状范围，将此属性设置为TRUE；如果对象替换当前选择的形状范围，将此属性设置为FALSE。如果使用默认参数，将保留用户在将该属性设置为FALSE后进行的任何设置。MsoRequired</param>
        public static void Select2(this List<Shape> shapes, MsoTriState replaced=MsoTriState.msoTrue)//慎用，否则解决不了选择报错的问题
        {
            // An empty list leaves the current selection untouched. Otherwise the selection is
            // cleared and rebuilt as exactly the listed shapes, with the first Select replacing
            // and the rest appending.
            if (shapes.Count > 0)
            {
                app.ActiveWindow.Selection.Unselect();
                shapes[0].Select();
                if (shapes.Count > 1)
                {
                    for (int i = 1; i < shapes.Count; i++)
                    {
                        shapes[i].Select(MsoTriState.msoFalse);
                    }
                }
            }
        }

        /// <summary>
        /// 选择形状列表中的所有形状，但是保持原来已经选择的形状
        /// </summary>
        public static void SelectAppend(this List<Shape> shapes)
        {
            // Every shape is added with msoFalse, so whatever was selected before stays selected
            // as well.
            for (int i = 0; i < shapes.Count; i++)
            {
                shapes[i].Select(MsoTriState.msoFalse);
            }
        }
        #endregion

        /// <summary>
        /// 删除形状列表中的所有形状（前提是形状在list中）
        /// </summary>
        public static void Delete(this List<Shape> shapes)
        {
            // The walk runs backward so that RemoveAt(i) does not shift entries not yet visited.
            // If Delete throws, RemoveAt is skipped and the error is swallowed. That shape stays
            // in the list while the loop goes on with the rest.
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                try
                {
                    shapes[i].Delete();
                    shapes.RemoveAt(i);
                }
                catch { }
            }
        }

        /// <summary>
        /// （慎用）将形状列表中所有形状（前提是list中包含对象）设置为不可见
        /// </summary>
        public static void UnVisible(this List<Shape> shapes)
        {
            // List.ForEach sets Visible to false on each shape; an exception from any shape stops
            // the remaining ones.
            shapes.ForEach(s => s.Visible = MsoTriState.msoFalse);
        }

        /// <summary>
        /// （慎用）将形状列表中所有形状（前提是list中包含对象）设置为可见
        /// </summary>
        public static void Visible(this List<Shape> shapes)
        {
            shapes.ForEach(s => s.Visible = MsoTriState.msoTrue);
        }

        #endregion

        #region Microsoft PowerPoint Unofficial 命名空间 体系下的一系列方法扩展（VBA库扩展）
        /// <summary>
        /// 组合或合并形状
        /// http://msdn.microsoft.com/zh-cn/library/office/ff744653(v=office.15).aspx
        /// 具体layout常量请参考如下：
        /// msoMergeUnion 将形状联合。将两者组成一个没有重叠的形状。不再可用。
        /// msoMergeCombine 将形状联合。将两者组成一个没有重叠的形状。不再可用。
        /// msoMergeIntersect  将形状交叉。由两者的交叉部分建立新形状。
        /// msoMergeSubtract   创建删除重叠处的新形状。
        /// msoMergeFragment   创建新的形状将一个分为两个或更多（取决于重叠次数）。每个片段跟随下面最上边的形状（将其分为几部分）。
        /// </summary>
        /// <param name="shape1">形状 1</param>
        /// <param name="shape2">形状 2</param>
        /// <param name="mergeCmd">合并层叠形状的方法</param>
        /// <returns>合并后留下的唯一一个形状（点击右键，选择“组合”-“组合”，或者直接使用快捷键ctrl+shift+G即可编组任意数量的形状，也可以从界面返回的方法获取的对象进行编组）</returns>
        public static Shape MergeShape(this Shape shape1, Shape shape2, MsoMergeCmd mergeCmd)
        {
            // For a reported version below 15, nothing is merged and null is returned.
            int ver = MyAssembly.PowerPointVersion();
            if (ver < 15)
            {
                return null;
            }
            else
            {
                // Both shapes must have a Slide as Parent and be on the same slide; any other case
                // falls through to return null.
                Slide s1 = shape1.Parent as Slide;
                Slide s2 = shape2.Parent as Slide;
                if (s1 != null && s2 != null)
                {
                    if (s1 == s2)
                    {
                        #region 记录已有形状的ID，以此为依据查找新生成的形状
                        // Every Id on the slide is recorded before merging. The shape the merge
                        // creates then shows up as the one Id not in this list.
                        List<int> existingIds = new List<int>();
                        foreach (Shape sp in s1.Shapes)
                        {
                            existingIds.Add(sp.Id);
                        }
                        #endregion
                        #region 合并并返回
                        // Selecting shape1 and then adding shape2 makes the active selection hold
                        // exactly the pair. MergeShapes runs on that selection, with shape1 as the
                        // primary shape.
                        shape1.Select();
                        shape2.Select(MsoTriState.msoFalse);
                        app.ActiveWindow.Selection.ShapeRange.MergeShapes(mergeCmd, shape1);
                        // The first shape whose Id was not present before is returned. If a merge
                        // such as Fragment creates several pieces, only the first one found in
                        // slide order comes back. Null means no new Id appeared.
                        foreach (Shape sp in s1.Shapes)
                        {
                            if (!existingIds.Contains(sp.Id))
                            {
                                return sp;
                            }
                        }
                        return null;
                        #endregion
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 可合并多个形状（为了2013专门写），可用参数如下
        /// msoMergeCombine 2013不可用 V
        /// msoMergeFragment 所选形状的重叠区域不合并，并且该区域的图形化边框保留，但会变成形状去掉图形，并在外围显示线条边框 √
        /// msoMergeIntersect 重叠部分保留为一个形状 V
        /// msoMergeSubtract 从后往前的顺序依次剪除重叠部分的前面形状，不能改变，保留最后形状 √
        /// msoMergeUnion  重叠部分保留为一个形状 V
        /// </summary>
        /// <param name="shaperange">形状范围</param>
        /// <param name="PrimaryShape">如果未给出，将默认为形状范围的第一个形状</param>
        public static bool MergeShapesEx(this ShapeRange shaperange, MsoMergeCmd cmd, Shape PrimaryShape = null)
        {
            // Only a version of 15 or above attempts the merge. Success means MergeShapes did not
            // throw; any exception is logged through Logger.Instance.Error2 and turned into false.
            int ver = MyAssembly.PowerPointVersion();
            if (ver >= 15)
            {
                try
                {
                    if (PrimaryShape == null)
                    {
                        // With no primary given, item 1 of the range (the COM index is 1-based) is
                        // used.
                        PrimaryShape = shaperange[1];
                    }
                    shaperange.MergeShapes(cmd, PrimaryShape);
                    return true;
                }
                catch (Exception ex) { Logger.Instance.Error2(ex); return false; }
            }
            else
                return false;
        }

        /// <summary>
        /// Returns null without touching anything for a version below 15 or for fewer than two
        /// shapes.
        /// </summary>
        public static Shape MergeShapesEx(this List<Shape> shapes, MsoMergeCmd cmd)
        {
            if (MyAssembly.PowerPointVersion() < 15 || shapes.Count < 2) return null;
            Shape result = null;
            // shapes[0] starts the selection, and every other shape is brought to front before
            // being appended. The others end up stacked above shapes[0] in list order, with the
            // last shape on top.
            shapes[0].Select();
            for (int i = 1; i < shapes.Count; i++)
            {
                shapes[i].ZOrder(MsoZOrderCmd.msoBringToFront);
                shapes[i].Select(MsoTriState.msoFalse);
            }
            Selection selection = Addin.app.ActiveWindow.Selection;
            if (selection.Type == PpSelectionType.ppSelectionShapes)
            {
                // The slide comes from the active view. zpos starts at shapes[0].ZOrderPosition
                // and is replaced by the 1-based index at which shapes[0] is found in
                // slide.Shapes.
                Slide slide = Addin.app.ActiveWindow.View.Slide as Slide;
                int zpos = shapes[0].ZOrderPosition;
                for (int i = 1; i <= slide.Shapes.Count; i++)
                {
                    if (slide.Shapes[i] == shapes[0])
                    {
                        zpos = i;
                        break;
                    }
                }
                ShapeRange shaperange = selection.ShapeRange;
                try
                {
                    shaperange.MergeShapes(cmd, shapes[0]);
                    // After merging with shapes[0] as primary, the result is read from
                    // slide.Shapes at the index the primary held. Any exception from the merge or
                    // the lookup leaves result null.
                    result = slide.Shapes[zpos];
                }
                catch { }
            }
            return result;
        }

        /// <summary>
        /// 转换为自由曲线
        /// </summary>
        /// <param name="autoshape">形状</param>
        /// <param name="editSource">如果是线条，将不创建副本直接修改。如果是自由曲线，无论此项是否为真，都会返回源形状。</param>
        /// <param name="deleteSource">是否要删除开始传入的对象。原本用于PowerPoint转换为Visio线条的处理，现在暂不使用</param>
        /// <returns>转换后的对象（自由曲线）</returns>
        public static Shape ConvertToFreeform(this Shape autoshape, bool editSource = true, bool deleteSource = false)
        {
            // Freeforms come back unchanged. Lines are rebuilt from their endpoints. Autoshapes
            // are converted through a node edit. Any other type shows a message box and returns
            // null.
            Shape nowshape = null;
            if (autoshape.Type == MsoShapeType.msoFreeform) return autoshape;
            if (autoshape.Type == MsoShapeType.msoLine)
            {
                // The new freeform is built on the slide of the active view, not on the line's own
                // Parent, so the line must be on the slide being shown.
                Slide slide = Addin.app.ActiveWindow.View.Slide as Slide;
                if (slide != null)
                {
                    float[,] points = autoshape.GetMsoLinePoints();
                    // The builder starts at the line's first endpoint and adds one straight corner
                    // segment to the second, giving a two-node freeform along the same path.
                    FreeformBuilder fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingAuto, points[0, 0], points[0, 1]);
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, points[1, 0], points[1, 1]);
                    nowshape = fb.ConvertToShape();
                }
            }
            else if (autoshape.Type != MsoShapeType.msoAutoShape)
            {
                MessageBox.Show("ConvertToFreeform 过程中出错");
            }
            else
            {
                // editSource true edits the autoshape itself. Otherwise a duplicate is made and
                // moved back to the source's Left and Top.
                nowshape = editSource ? autoshape : autoshape.Duplicate()[1];
                nowshape.Left = autoshape.Left;
                nowshape.Top = autoshape.Top;
                // A node is inserted after node 1, and then node 2 (the node just inserted) is
                // deleted. The outline ends up as before, but the node edit leaves the shape as a
                // freeform.
                nowshape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                nowshape.Nodes.Delete(2);
            }
            if (nowshape == null) return null;
            // A copy takes the source's name and is sent backward one step at a time until it is
            // no higher than the source in z-order. With editSource true, a freeform rebuilt from
            // a line keeps its own name and z-position.
            if (!editSource)
            {
                nowshape.Name = autoshape.Name;
                while (nowshape.ZOrderPosition > autoshape.ZOrderPosition)
                {
                    nowshape.ZOrder(MsoZOrderCmd.msoSendBackward);
                }
            }
            // deleteSource removes the shape passed in, after the result has been built.
            if (deleteSource)
            {
                autoshape.Delete();
            }
            return nowshape;
        }
        #endregion

        #region 对象复制相关
        /// <summary>
        /// 将页面中的形状复制一个出来，使用已有形状作为模板
        /// </summary>
        /// <param name="shape">形状</param>
        /// <returns>复制出来的形状</returns>
        public static Shape CloneFreeformFrom(this Shape shape)
        {
            // Builds a new freeform from an autoshape, freeform, line or picture; any other type
            // yields null. For lines and pictures the source's formatting is copied over with
            // PickUp and Apply.
            Shape nowshape = null;
            if (shape.Type == MsoShapeType.msoAutoShape)
            {
                // The duplicate is moved back onto the source's position, and then gets the same
                // insert-then-delete node edit as in ConvertToFreeform.
                nowshape = shape.Duplicate()[1];
                nowshape.Left = shape.Left;
                nowshape.Top = shape.Top;
                nowshape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                nowshape.Nodes.Delete(2);
            }
            else if (shape.Type == MsoShapeType.msoFreeform)
            {
                // A freeform only needs duplicating; Left and Top are copied back so the copy sits
                // exactly over the original.
                nowshape = shape.Duplicate()[1];
                nowshape.Left = shape.Left;
                nowshape.Top = shape.Top;
            }
            else if (shape.Type == MsoShapeType.msoLine)
            {
                // Unlike ConvertToFreeform, this uses the line's own parent slide, so a line whose
                // Parent is not a Slide yields null.
                Slide slide = shape.Parent as Slide;
                if (slide != null)
                {
                    float[,] points = shape.GetMsoLinePoints();
                    FreeformBuilder fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, points[0, 0], points[0, 1]);
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, points[1, 0], points[1, 1]);
                    nowshape = fb.ConvertToShape();
                    // PickUp copies the line's formatting, and Apply puts it on the new freeform.
                    shape.PickUp();
                    nowshape.Apply();
                }
            }
            else if (shape.Type == MsoShapeType.msoPicture)
            {
                // A picture becomes a closed rectangle along its bounding box, traced clockwise
                // from the top-left corner and back to it. For Left 10, Top 20, Width 30, Height
                // 40 the nodes are (10,20), (40,20), (40,60), (10,60) and (10,20).
                Slide slide = shape.Parent as Slide;
                if (slide != null)
                {
                    FreeformBuilder fb = slide.Shapes.BuildFreeform(MsoEditingType.msoEditingCorner, shape.Left, shape.Top);
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, shape.Left + shape.Width, shape.Top);//右上点
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, shape.Left + shape.Width, shape.Top + shape.Height);//右下点
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, shape.Left, shape.Top + shape.Height);//左下点
                    fb.AddNodes(MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, shape.Left, shape.Top);//左上点
                    nowshape = fb.ConvertToShape();
                    shape.PickUp();
                    nowshape.Apply();
                }
            }
            return nowshape;
        }

        /// <summary>
        /// Shapes without a text frame are left alone; otherwise all four TextFrame2 margins are
        /// set to 0.
        /// </summary>
        public static void NoMargin(this Shape shape)
        {
            if (shape.HasTextFrame == NetOffice.OfficeApi.Enums.MsoTriState.msoTrue)
            {
                shape.TextFrame2.MarginBottom = 0;
                shape.TextFrame2.MarginLeft = 0;
                shape.TextFrame2.MarginRight = 0;
                shape.TextFrame2.MarginTop = 0;
            }
        }

        /// <summary>
        /// The five font name properties of font2 are copied onto the whole text range. Size,
        /// colour and other font settings are not touched, and shapes without a text frame are
        /// skipped.
        /// </summary>
        public static void EnSameFontName(this Shape shape, NetOffice.OfficeApi.Font2 font2)
        {
            bool hasTextFrame = shape.HasTextFrame == NetOffice.OfficeApi.Enums.MsoTriState.msoTrue;
            if (hasTextFrame)
            {
                NetOffice.OfficeApi.Font2 f2 = shape.TextFrame2.TextRange.Font;
                f2.Name = font2.Name;
                f2.NameAscii = font2.NameAscii;
                f2.NameComplexScript = font2.NameComplexScript;
                f2.NameFarEast = font2.NameFarEast;
                f2.NameOther = font2.NameOther;
            }
        }

        ///<summary>
        ///设置形状的非属性项（左，上，名称，z序，动画）相同
        /// </summary>
        /// <param name="shape">被设置的形状</param>
        /// <param name="srcShape">样本形状</param>
        /// <param name="EnsamePosition">是否要强制复制过位置</param>
        public static void SetNonProperties(this Shape shape, Shape srcShape, bool EnsamePosition = true)
        {
            #region 位置、名称与z序
            // Position is copied only when EnsamePosition is true; the name is always copied.
            if (EnsamePosition)
            {
                shape.Left = srcShape.Left;
                shape.Top = srcShape.Top;
            }
            shape.Name = srcShape.Name;
            // This only moves the shape backward, one step per pass, until it is no higher than
            // srcShape. A shape that already sits lower keeps its place.
            while (shape.ZOrderPosition > srcShape.ZOrderPosition)
            { shape.ZOrder(MsoZOrderCmd.msoSendBackward); }
            #endregion

            #region 动画确认并设置
            // When srcShape has effects, its animation is picked up and applied to shape. Then
            // each destination effect is moved right after the source effect at the same position
            // in the effect list.
            if (Judge.IsShpHasEff(srcShape))
            {
                srcShape.PickupAnimation();
                shape.ApplyAnimation();
                //将生成的shape的动画顺序重新安排
                List<Effect> srcEffects = MyMethod.GetShapeEffects(srcShape);
                List<Effect> dstEffects = MyMethod.GetShapeEffects(shape);
                // The loop runs from the last effect to the first. With three effects, dst[2] goes
                // after src[2], then dst[1] after src[1], then dst[0] after src[0], so each copy
                // ends up next to its source effect.
                for (int i = dstEffects.Count - 1; i >= 0; i--)
                {
                    dstEffects[i].MoveAfter(srcEffects[i]);
                }
            }
            #endregion
        }
        #endregion

        #region 关于Slide类型的一系列方法扩展
        /// <summary>
        /// 将幻灯片导出为指定类型图片（BMP、JPG、PNG）
        /// </summary>
        /// <param name="slide">要到处的幻灯片对象</param>
        /// <param name="filename">要导出的文件名，默认为全球唯一标识符</param>
        /// <param name="filter">要导出的格式（默认png格式），只支持PNG JPG BMP 这三种格式</param>
        /// <param name="ScaleWidth">要导出的宽度，不传递为原分辨率</param>
        /// <param name="ScaleHeight">要导出的高度，不传递为原分辨率</param>
        /// <returns>导出的文件的完整地址</returns>
        public static string ExportSlide(this Slide slide,
            string filename = "", string filter = ".png",
            int ScaleWidth = 0, int ScaleHeight = 0)
        {
            // An empty filename becomes a GUID string with no folder and no extension. That same
            // string is what the method returns.
            if (filename == "") filename = Guid.NewGuid().ToString();
            // The view goes to the slide first, because the per-shape export below works through
            // the active window's selection.
            Addin.app.ActiveWindow.View.GotoSlide(slide.SlideIndex);
            List<Shape> shapes = new List<Shape>();      //包含文本框的形状列表
            List<Shape> frames = new List<Shape>();   //导出时辅助使用的透明边框
            // Collects the visible shapes that have a text frame. A group is added once, as a
            // whole, if any visible member has a text frame; hidden single shapes are skipped.
            foreach (Shape s in slide.Shapes)
            {
                if (s.Type == MsoShapeType.msoGroup)
                {
                    #region 如果是组合
                    foreach (Shape sg in s.GroupItems)
                    {
                        if (sg.HasTextFrame == MsoTriState.msoTrue)
                        {
                            if (sg.Visible == MsoTriState.msoTrue)
                            {
                                shapes.Add(s);
                                break;
                            }
                        }
                    }
                    #endregion
                }
                else if (s.HasTextFrame == MsoTriState.msoTrue)
                {
                    #region 如果是表面上看起来的单一可见
                    if (s.Visible == MsoTriState.msoTrue)
                        shapes.Add(s);
                    #endregion
                }
            }
            for (int i = 0; i < shapes.Count; i++)
            {
                // The rotation is saved and, when it is 0 or more, reset to 0 before export. A
                // positive rotation is reapplied to the resulting picture afterward.
                float rot = shapes[i].Rotation;
                if (rot >= 0) shapes[i].Rotation = 0;
                Shape shape = shapes[i];
                // The transparent frame is three times the shape's width and height and centred on
                // it. A 40×20 shape at (100,50) gets a 120×60 frame at (60,30), with the shape in
                // the middle ninth.
                Shape frame = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle,
                    shape.Left - shape.Width, shape.Top - shape.Height,
                    shape.Width * 3, shape.Height * 3);
                frame.Fill.Visible = MsoTriState.msoFalse;
                frame.Line.Visible = MsoTriState.msoFalse;
                frames.Add(frame);
                // Shape and frame are selected together and exported as one PNG, so the frame
                // fixes the image extent around the shape.
                shape.Select();
                frame.Select(MsoTriState.msoFalse);
                string pngFile = Guid.NewGuid().ToString();
                app.ActiveWindow.Selection.ShapeRange.Export(pngFile, PpShapeFormat.ppShapeFormatPNG);
                // The PNG is inserted as an embedded picture, not a link, over the frame's exact
                // box.
                Shape result = slide.Shapes.AddPicture(pngFile, MsoTriState.msoFalse, MsoTriState.msoTrue, frame.Left, frame.Top, frame.Width, frame.Height);
                if (rot > 0) result.Rotation = rot;
                // Cropping each side by the shape's width or height trims the frame's outer
                // margins. In the 120×60 example, removing 40 from left and right and 20 from top
                // and bottom leaves the central 40×20 area.
                result.PictureFormat.CropLeft = shapes[i].Width;
                result.PictureFormat.CropRight = shapes[i].Width;
                result.PictureFormat.CropTop = shapes[i].Height;
                result.PictureFormat.CropBottom = shapes[i].Height;
                // The PNG is written to a GUID-named path with no folder, so it lands in the
                // current directory; it is deleted once the picture has been inserted.
                File.Delete(pngFile);
            }
            // The frames and the original text shapes are deleted, so the slide keeps the pictures
            // in their place. The slide stays changed after the export.
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                frames[i].Delete();
                shapes[i].Delete();
            }
            // Slide.Export receives the filter string and the scale values as given, and the
            // method returns the filename unchanged.
            slide.Export(filename, filter, ScaleWidth, ScaleHeight);
            return filename;
        }
        #endregion

        #region 关于LineFormat类型的一系列方法扩展
        /// <summary>
        /// 获取LineFormat对象对应线条的长度
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        public static double Length(this LineFormat line)
        {
            // Returns 0 when the parent is not a Shape or the shape is not a line, freeform or
            // autoshape.
            Shape shape = line.Parent as Shape;
            if (shape == null) return 0;
            if (!(shape.Type == MsoShapeType.msoLine || shape.Type == MsoShapeType.msoFreeform || shape.Type == MsoShapeType.msoAutoShape))
                return 0;
            if (shape.Type == MsoShapeType.msoLine)
            {
                // For a straight line, the length is the Euclidean distance between its computed
                // endpoints. For example, (0,0) to (30,40) gives 50.
                float[,] linePoints = shape.GetMsoLinePoints();
                float x1 = linePoints[0, 0];
                float y1 = linePoints[0, 1];
                float x2 = linePoints[1, 0];
                float y2 = linePoints[1, 1];
                float deltaX = x2 - x1;
                float deltaY = y2 - y1;
                return Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
            }
            else
            {
                // Freeforms and autoshapes are measured on a freeform copy made by
                // CloneFreeformFrom. This lets an autoshape's outline be read as nodes without
                // editing the original.
                Shape freeform = shape.CloneFreeformFrom();
                float x1 = 0;
                float y1 = 0;
                float x2 = 0;
                float y2 = 0;
                float x3 = 0;
                float y3 = 0;
                float x4 = 0;
                float y4 = 0;
                float xC = 0;
                float yC = 0;
                double lC = 0;
                double length = 0;
                for (int i = 1; i < freeform.Nodes.Count; i++) //index 下标从1开始，是ShapeNode在Microsoft PowerPoint 16.0 Object Library中标准定义
                {
                    // The segment type of node i+1 tells how node i connects onward. A line
                    // segment adds the straight distance between the two nodes that PpSegmentLine
                    // returns.
                    if (freeform.Nodes[i+1].SegmentType == MsoSegmentType.msoSegmentLine)
                    {
                        PpSegmentLine.Points(freeform, i, ref x1, ref y1, ref x2, ref y2);
                        xC = x2 - x1;
                        yC = y2 - y1;
                        lC = Math.Sqrt(xC * xC + yC * yC);
                        length += lC;
                    }
                    else
                    {
                        // A curve segment takes four control points from PpBezierCurve, and
                        // BezierCurve.Length adds its length. i += 2 skips the two control nodes.
                        // For nodes 1 to 4 with a curve after node 1, the loop measures 1–4 once
                        // and then ends.
                        PpBezierCurve.Points(freeform, i, ref x1, ref y1, ref x2, ref y2, ref x3, ref y3, ref x4, ref y4);
                        BezierCurve bc = new BezierCurve(new PointF(x1, y1), new PointF(x2, y2), new PointF(x3, y3), new PointF(x4, y4));
                        length += bc.Length;
                        i += 2;
                    }
                }
                // The temporary clone is removed so that measuring leaves the slide as it was.
                if (freeform != shape) freeform.Delete(); //freeform 在最开始使用了自由曲线克隆后，此处进行简单清理工作（如果和对象本身不是一个）
                return length;
            }
        }

        /// <summary>
        /// 获取线条起始点与终点坐标
        /// </summary>
        public static float[,] GetMsoLinePoints(this Shape msoLine)
        {
            // Only msoLine shapes are accepted; any other type throws.
            if (msoLine.Type != MsoShapeType.msoLine)
            {
                throw new Exception("传入的形状不是线条");
            }
            // These are the four bounding-box corners: top-left (shpLeft, shpTop), top-right
            // (shpRight, shpBottom, which equals Top), bottom-left (shpLeft1, shpBottom1) and
            // bottom-right (shpRight1, shpBottom2).
            float shpLeft = msoLine.Left;
            float shpTop = msoLine.Top;
            float shpRight = msoLine.Left + msoLine.Width;
            float shpBottom = msoLine.Top;
            float shpLeft1 = msoLine.Left;
            float shpBottom1 = msoLine.Top + msoLine.Height;
            float shpRight1 = msoLine.Left + msoLine.Width;
            float shpBottom2 = msoLine.Top + msoLine.Height;
            bool h = msoLine.HorizontalFlip == MsoTriState.msoTrue;
            bool v = msoLine.VerticalFlip == MsoTriState.msoTrue;
            float[,] points = new float[2, 2];
            // With no flip, or both flips, the line runs along the top-left to bottom-right
            // diagonal. Both flips reverse it to start at bottom-right. With Left 10, Top 20,
            // Width 30, Height 40 and no flip, the result is (10,20) to (40,60).
            if ((h && v) || !(h || v))
            {
                if (!h)
                {
                    points[0, 0] = shpLeft;
                    points[0, 1] = shpTop;
                    points[1, 0] = shpRight1;
                    points[1, 1] = shpBottom2;
                }
                else
                {
                    points[0, 0] = shpRight1;
                    points[0, 1] = shpBottom2;
                    points[1, 0] = shpLeft;
                    points[1, 1] = shpTop;
                }
            }
            else
            {
                // Exactly one flip puts the line on the other diagonal. A horizontal flip runs
                // from top-right to bottom-left, and a vertical flip runs from bottom-left to
                // top-right.
                if (h)
                {
                    points[0, 0] = shpRight;
                    points[0, 1] = shpBottom;
                    points[1, 0] = shpLeft1;
                    points[1, 1] = shpBottom1;
                }
                else
                {
                    points[0, 0] = shpLeft1;
                    points[0, 1] = shpBottom1;
                    points[1, 0] = shpRight;
                    points[1, 1] = shpBottom;
                }
            }
            // A positive rotation turns both endpoints about the line's midpoint. YHMath.Angle
            // gives each endpoint's angle from the centre, and GetPoint places it at that angle
            // plus the rotation, half the line length away. Rotations of 360 or more are first
            // reduced modulo 360.
            if (msoLine.Rotation > 0)
            {
                shpLeft = points[0, 0];
                shpTop = points[0, 1];
                shpRight = points[1, 0];
                shpBottom = points[1, 1];
                float cenX = (shpLeft + shpRight) / 2;
                float cenY = (shpTop + shpBottom) / 2;
                float deltaX = shpRight - shpLeft;
                float deltaY = shpBottom - shpTop;
                double len = Math.Sqrt(deltaX * deltaX + deltaY * deltaY);
                double len2 = len / 2;
                float rot = msoLine.Rotation;
                if (rot >= 360) rot %= 360;
                if (rot < 0) while (rot < 0) rot += 360;
                double angle1 = YHMath.Angle(cenX, cenY, shpLeft, shpTop);
                PointF p1 = YHMath.GetPoint(cenX, cenY, angle1 + rot, len2);
                double angle2 = YHMath.Angle(cenX, cenY, shpRight, shpBottom);
                PointF p2 = YHMath.GetPoint(cenX, cenY, angle2 + rot, len2);
                points[0, 0] = p1.X;
                points[0, 1] = p1.Y;
                points[1, 0] = p2.X;
                points[1, 1] = p2.Y;
            }
            return points;
        }

        /// <summary>
        /// 设置参数，获取线条起始点与终点坐标
        /// </summary>
        public static void GetMsoLinePoints(this Shape msoLine, ref float x1, ref float y1, ref float x2, ref float y2)
        {
            // This convenience overload unpacks the 2×2 array: row 0 is the start point and row 1
            // is the end point.
            float[,] result = msoLine.GetMsoLinePoints();
            x1 = result[0, 0];
            y1 = result[0, 1];
            x2 = result[1, 0];
            y2 = result[1, 1];
        }
        #endregion

        #region 节点操作（ShapeNode）
        /// <summary>
        /// 获取节点的定位点
        /// </summary>
        /// <param name="shape">节点所属的形状</param>
        /// <param name="index">节点的索引</param>
        /// <param name="cx">CenterX</param>
        /// <param name="cy">CenterY</param>
        /// <returns></returns>
        public static PointF ShapeNodePoint(this Shape shape, int index, float cx, float cy)
        {
            // The node is looked up by its 1-based index in shape.Nodes, and its coordinates come
            // from the PointF extension below.
            float x = PointF(shape.Nodes[index]).X;
            float y = PointF(shape.Nodes[index]).Y;
            return new PointF(x, y);
        }

        public static PointF PointF(this ShapeNode node)
        {
            // Points comes back as a two-dimensional array whose indexes start at 1, so [1,1] and
            // [1,2] are the node's x and y.
            float[,] points = node.Points as float[,];
            return new PointF(points[1, 1], points[1, 2]);
        }

        public static void PointF(this ShapeNode node, ref float x, ref float y)
        {
            // Same 1-based read as the PointF overload above, but the x and y values are written
            // to the ref parameters instead of being returned.
            float[,] points = node.Points as float[,];
            x = points[1, 1];
            y = points[1, 2];
        }
        #endregion

        #region 贝塞尔曲线的微调
        /// <summary>
        /// 设置节点位置（兼容翻转、旋转效果）
        /// </summary>
        public static void SetPosition2(this ShapeNodes nodes, int index, float x, float y)
        {
            // The target point is mapped back through the shape's rotation and flips about the
            // shape's centre before it is handed to Nodes.SetPosition.
            Shape shape = nodes.Parent as Shape;
            float centerX = shape.Left + shape.Width / 2;
            float centerY = shape.Top + shape.Height / 2;
            if (shape.Rotation != 0)
            {
                // A rotated shape has its point rotated about the centre by minus Rotation, at the
                // same distance from the centre.
                double angle = YHMath.Angle(centerX, centerY, x, y);
                double len = Math.Sqrt((x - centerX) * (x - centerX) + (y - centerY) * (y - centerY));
                PointF point = YHMath.GetPoint(centerX, centerY, angle - shape.Rotation, len);
                x = point.X;
                y = point.Y;
            }
            if (shape.HorizontalFlip == MsoTriState.msoTrue)
            {
                // x + (centerX - x) * 2 mirrors x across the centre. With centerX 100 and x 130
                // the result is 70. The vertical flip does the same for y.
                x = x + (centerX - x) * 2;
            }
            if (shape.VerticalFlip == MsoTriState.msoTrue)
            {
                y = y + (centerY - y) * 2;
            }
            shape.Nodes.SetPosition(index, x, y);
        }
        #endregion

        #region PowerPoint2013 新特性---联接转角 和 线条端点
        /// <summary>
        /// 获取线条的联接样式
        /// </summary>
        /// <param name="line">line属性</param>
        /// <returns>线条的联接样式</returns>
        public static YHLineJoinStyle JoinStyle(this LineFormat line)
        {
            // Miter is both the default and the result when the XML names no join type, the shape
            // cannot be read, or an error is logged.
            YHLineJoinStyle result = YHLineJoinStyle.Miter;
            Shape shape = line.Parent as Shape;
            if (shape == null) return result;
            try
            {
                XElement shape_element = PpXml.SpXElement(shape);
                // All element local names in the shape's XML are lowercased and then checked in
                // the order miter, bevel, round; the first name found decides the result.
                List<string> names = shape_element.Descendants().Select(n => n.Name.LocalName.ToLower()).ToList();
                if (names.Contains("miter")) //在斜接的情况下
                {
                    result = YHLineJoinStyle.Miter;
                }
                else if (names.Contains("bevel"))
                {
                    result = YHLineJoinStyle.Bevel;
                }
                else if (names.Contains("round"))
                {
                    result = YHLineJoinStyle.Round;
                }
            }
            catch (Exception ex) { Logger.Instance.Error(ex.Message + Environment.NewLine + ex.StackTrace); }
            return result;
        }

        /// <summary>
        /// 获取线条的封口样式
        /// </summary>
        /// <param name="line">Line属性</param>
        /// <returns>线条的封口样式</returns>
        public static YHLineCapStyle CapStyle(this LineFormat line)
        {
            // Flat is returned when there is no ln element, no cap attribute, an unrecognised cap
            // value, or an error, which is logged.
            YHLineCapStyle result = YHLineCapStyle.msoLineCapFlat;
            Shape shape = line.Parent as Shape;
            if (shape == null) return result;
            try
            {
                XElement shape_element = PpXml.SpXElement(shape);
                List<string> names = shape_element.Descendants().Select(n => n.Name.LocalName.ToLower()).ToList();
                if (names.Contains("ln"))
                {
                    // Only the first ln element in document order is examined, and its cap
                    // attribute alone decides the result.
                    XElement ln = shape_element.Descendants().Where(n => n.Name.LocalName.ToLower() == "ln").ToList()[0];
                    List<string> attrNames = ln.Attributes().Select(a => a.Name.LocalName).ToList();
                    if (attrNames.Contains("cap"))
                    {
                        string cap = ln.Attribute("cap").Value;
                        //cap可选值有：rnd,sq,flat
                        if (cap == "rnd") { result = YHLineCapStyle.msoLineCapRound; }
                        else if (cap == "sq") { result = YHLineCapStyle.msoLineCapSquare; }
                        else if (cap == "flat") { result = YHLineCapStyle.msoLineCapFlat; }
                    }
                }
            }
            catch (Exception ex) { Logger.Instance.Error(ex.Message + Environment.NewLine + ex.StackTrace); }
            return result;
        }
        #endregion
    }
}

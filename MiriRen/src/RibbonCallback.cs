/*
 * Runs PowerPoint ribbon commands through NetOffice on the active window's selection and the slide
 * in view. CreateInstance stores the application in the static App member and returns the single
 * shared instance, so it must be called before any command runs. Placeholder conversions edit the
 * slide's custom layout, or a duplicate of it when another slide shares it, then reassign that
 * layout to the slide and delete the extra shapes the slide gains. The reordering commands bring
 * every shape to the front, then step each one back until it reaches its slot in a sorted list of
 * the original positions. The region commands test shape centre points against a vector shape.
 */
using MiriRen.BLL;
using MiriRen.Core;
using MiriRen.DAL;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using NetOffice.Tools;
using System.Windows.Forms;

namespace MiriRen
{
    /// <summary>
    /// 功能区使用的 command
    /// </summary>
    public partial class RibbonCallback
    {
        public List<Shape> markList = new List<Shape>();
        /// <summary>
        /// The one shared instance is built when the type initializes; the constructor below takes
        /// no access modifier, so it is private and other code can only reach the instance through
        /// CreateInstance.
        /// </summary>
        private static readonly RibbonCallback instance = new RibbonCallback();

        RibbonCallback()
        {

        }

        /// <summary>
        /// 创建单实例模式，使用此方法来获取功能区回调类的示例
        /// </summary>
        /// <param name="app"> 必要参数，创建实例时的 app </param>
        /// <returns> 返回此实例 </returns>
        public static RibbonCallback CreateInstance(NetOffice.PowerPointApi.Application app)
        {
            // App is static and every command reads it, so each call replaces the application for
            // all later commands.
            App = app;
            return instance;
        }

        /// <summary>
        /// 功能区：统一页面为空白页
        /// </summary>
        public void UseBlankLayout()
        {
            Selection sel = App.ActiveWindow.Selection;
            // Each slide in the selection's slide range is switched to the built-in blank layout.
            foreach (Slide s in sel.SlideRange)
            {
                s.Layout = PpSlideLayout.ppLayoutBlank;
            }
        }

        /// <summary>
        /// 将对象从页面直接拖到版式
        /// </summary>
        public void MoveShape2Layout()
        {
            List<Shape> shapesToMove = new List<Shape>();
            Selection sel = App.ActiveWindow.Selection;
            // Only a shape selection continues; slide or text selections show a prompt and stop.
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择对象");
                return;
            }
            foreach (Shape shape in sel.ShapeRange)
            {
                // Placeholders are left out, so only ordinary shapes are copied onto the layout.
                if (shape.Type != NetOffice.OfficeApi.Enums.MsoShapeType.msoPlaceholder)
                {
                    shapesToMove.Add(shape);
                }
            }
            // When the selection held only placeholders the list is empty and nothing is moved.
            if (shapesToMove.Count == 0)
            {
                MessageBox.Show("请选择对象");
                return;
            }
            Slide slide = App.ActiveWindow.View.Slide as Slide;
            CustomLayout layout = slide.CustomLayout;
            // 将选中的非占位符类型的对象移动到版式中用于使用选择窗格进行调整
            foreach (Shape shape in shapesToMove)
            {
                // The copy goes through the clipboard, so whatever it held before is replaced.
                shape.Copy();
                // Paste returns a 1-based range; its first item is the shape that was just pasted,
                // and its position is then set to match the source.
                Shape newShape = layout.Shapes.Paste()[1];
                newShape.Left = shape.Left;
                newShape.Top = shape.Top;
            }
            // 向版式添加对象之后，要用自身的版式属性赋予当前页，这样才可以看到对象出现
            slide.CustomLayout = layout;
            // 原先选中的非占位符对象从页面中删除
            shapesToMove.Delete();
        }

        /// <summary>
        /// 功能区：转化占位符与普通对象
        /// 选中的普通对象将被转换为占位符
        /// 选中的占位符将被转换为对应普通图形对象
        /// 转换后赋予个页面须转换前相同的版式
        /// </summary>
        public void ConvertPlaceholder()
        {
            List<Shape> selectedShapes = new List<Shape>();
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择对象");
                return;
            }
            // The selection is copied into a list first, so the set of shapes the loop walks stays
            // fixed while each conversion deletes and adds shapes on the slide.
            foreach (Shape shape in sel.ShapeRange)
            {
                selectedShapes.Add(shape);
            }
            if (selectedShapes.Count == 0)
            {
                MessageBox.Show("请选择对象");
                return;
            }
            int countNoChange = 0;// 此次转换不被处理的对象的计数器
            Slide slide = App.ActiveWindow.View.Slide as Slide;
            CustomLayout layout = slide.CustomLayout;

            for (int i = 0; i < selectedShapes.Count; i++)
            {
                Shape shape = selectedShapes[i];

                // Text boxes and pictures become placeholders on the layout; placeholders become
                // ordinary shapes; every other type only raises countNoChange.
                if (shape.Type == MsoShapeType.msoTextBox)
                {
                    ConvertTextboxToPlaceholder(slide, shape);
                }
                else if (shape.Type == MsoShapeType.msoPicture)
                {
                    ConvertPictureToPlaceholder(slide, shape);
                }
                else if (shape.Type == MsoShapeType.msoPlaceholder)
                {
                    // Title, body, subtitle, vertical and slide-number placeholders become text
                    // boxes, picture placeholders become pictures, and any other placeholder type
                    // is counted as skipped.
                    switch (shape.PlaceholderFormat.Type)
                    {
                        case PpPlaceholderType.ppPlaceholderTitle:
                        case PpPlaceholderType.ppPlaceholderBody:
                        case PpPlaceholderType.ppPlaceholderCenterTitle:
                        case PpPlaceholderType.ppPlaceholderSubtitle:
                        case PpPlaceholderType.ppPlaceholderVerticalTitle:
                        case PpPlaceholderType.ppPlaceholderVerticalBody:
                        case PpPlaceholderType.ppPlaceholderSlideNumber:
                            ConvertPlaceholderTextToNormal(slide, slide.CustomLayout, shape);
                            break;
                        case PpPlaceholderType.ppPlaceholderPicture:
                            ConvertPlaceholderPictureToNormal(shape, slide);
                            break;
                        default:
                            countNoChange++;
                            break;
                    }
                }
                else
                {
                    countNoChange++;
                }
            }
            // With three shapes selected and one skipped, the user sees the "only text boxes and
            // pictures" notice and then a success message with a count of 1; with all three
            // skipped, the notice is followed by "nothing converted"; with none skipped, no
            // message appears.
            if (countNoChange > 0)
                MessageBox.Show("此功能只支持文本框和图片，其他对象将忽略");
            if (countNoChange == selectedShapes.Count)
            {
                MessageBox.Show("没有对象进行转换");
                return;
            }
            if (countNoChange > 0)
                MessageBox.Show("转换成功！\n未转换的对象的数量为：" + countNoChange.ToString() + " 个");
        }

        /// <summary>
        /// 将当前文本框转换为"横向"占位符
        /// </summary>
        /// <param name="slide"> 文本框所在的幻灯片 </param>
        /// <param name="textbox"> 需要转换的文本框 </param>
        private void ConvertTextboxToPlaceholder(Slide slide, Shape textbox)
        {
            bool isSameLayoutSlide = false;
            // This looks for any other slide that uses the same custom layout; if one exists,
            // editing the layout in place would change that slide too.
            foreach (Slide item in App.ActivePresentation.Slides)
            {
                if (item != slide)
                {
                    if (item.CustomLayout == slide.CustomLayout)
                    {
                        isSameLayoutSlide = true;
                        break;
                    }
                }
            }
            CustomLayout layout;
            // 如果有相同版式的页面，则用原先的版式的复制版式更改此次操作，如果没有则直接更改原先版式
            if (!isSameLayoutSlide)
            { layout = slide.CustomLayout; }
            else
            { layout = slide.CustomLayout.Duplicate(); }

            PpPlaceholderType type;
            // Any orientation other than vertical gets a horizontal body placeholder; only
            // vertical text gets a vertical body placeholder.
            if (textbox.TextFrame.Orientation != MsoTextOrientation.msoTextOrientationVertical)
            {
                type = PpPlaceholderType.ppPlaceholderBody;
            }
            else
            {
                type = PpPlaceholderType.ppPlaceholderVerticalBody;
            }
            // The placeholder is added to the layout with default placement, and its formatting is
            // then taken from the text box by BLL.MyMethod.EnSameTextBoxFormat.
            Shape newShape = layout.Shapes.AddPlaceholder(type);
            BLL.MyMethod.EnSameTextBoxFormat(textbox, newShape);
            // The count is taken while the text box is still on the slide. Example: 5 shapes gives
            // totalShape 5; deleting the box leaves 4; reassigning the layout adds, say, 2, for 6;
            // the loop then deletes the last one, keeping the first added shape.
            Int32 totalShape = slide.Shapes.Count;
            textbox.Delete();
            // Reassigning the layout makes the slide show the new placeholder; if a duplicate was
            // made, only this slide moves to it.
            slide.CustomLayout = layout;
            while (slide.Shapes.Count > totalShape)
            {
                // Shapes are removed from the highest index down, so the earliest added shape
                // beyond the saved count is the one that stays.
                slide.Shapes[slide.Shapes.Count].Delete();
            }
        }
        
        /// <summary>
        /// 将图片转为图片占位符
        /// </summary>
        /// <param name="slide"> 图片所在的幻灯片 </param>
        /// <param name="pic"> 需要转换的对象 </param>
        private void ConvertPictureToPlaceholder(Slide slide, Shape pic)
        {

            bool isSameLayoutSlide = false;
            // The same shared-layout check as for text boxes decides whether the layout is edited
            // in place or duplicated.
            foreach (Slide item in App.ActivePresentation.Slides)
            {
                if (item != slide)
                {
                    if (item.CustomLayout == slide.CustomLayout)
                    {
                        isSameLayoutSlide = true;
                        break;
                    }
                }
            }
            CustomLayout layout;
            // 如果有相同版式的页面，则用原先的版式的复制版式更改此次操作，如果没有则直接更改原先版式
            if (!isSameLayoutSlide)
            { layout = slide.CustomLayout; }
            else
            { layout = slide.CustomLayout.Duplicate(); }

            // 制图片占位符
            Shape newShape =
                layout.Shapes.AddPlaceholder(
                    PpPlaceholderType.ppPlaceholderPicture,
                    pic.Left, pic.Top, pic.Width, pic.Height);

            // 设置与之格式相同
            pic.PickUp();
            newShape.Apply();

            // As with text boxes, the count is taken before the picture is deleted, so one shape
            // added by the layout change survives the trimming loop below.
            Int32 totalShape = slide.Shapes.Count;

            // 删除图像
            pic.Delete();

            slide.CustomLayout = layout;

            // 在原先版式中应用页面之后发生的变化，要删除掉
            while (slide.Shapes.Count > totalShape)
            {
                slide.Shapes[slide.Shapes.Count].Delete();
            }
        }

        /// <summary>
        /// 文字占位符转换为文字框
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="layout"> 用于添加复制的对象的版式 </param>
        /// <param name="pTextbox"> 需要转换的占位符 </param>
        /// <param name="deleteSource"> 将源对象删除，设为 false 可以让源对象不被删除，默认为 true </param>
        private void ConvertPlaceholderTextToNormal(Slide slide, CustomLayout layout, Shape pTextbox, bool deleteSource = true)
        {
            // 在页面中建立一个文本框，并将样式与占位符相同
            Shape textbox = slide.Shapes.AddTextbox(pTextbox.TextFrame.Orientation, pTextbox.Left, pTextbox.Top, pTextbox.Width, pTextbox.Height);
            // The new text box takes the placeholder's formatting; its size and position already
            // came from AddTextbox.
            BLL.MyMethod.EnSameTextBoxFormat(pTextbox, textbox);
            // ZOrderPosition counts up from 1 at the back, and the new box starts on top. Example:
            // placeholder at 3 and text box at 7 steps back to 6, 5, 4, then stops because 4 − 1
            // is not greater than 3, leaving it just above the placeholder.
            while (textbox.ZOrderPosition - 1 > pTextbox.ZOrderPosition)
            {
                textbox.ZOrder(MsoZOrderCmd.msoSendBackward);
            }
            // Every call in this class uses the default, so the placeholder is always removed
            // here.
            if (deleteSource) pTextbox.Delete();

            // 删除有文字的占位符后，页面上会补回一个空的占位符，也要删除
            if (deleteSource && textbox.TextFrame.HasText == MsoTriState.msoTrue)
            {
                slide.Shapes[slide.Shapes.Count].Delete();
            }


        }

        /// <summary>
        /// 占位符图片转换为普通图片
        /// </summary>
        /// <param name="pPicture"></param>
        /// <param name="toSlide"> 目标页面 </param>
        /// <param name="deleteSource"> 将源对象删除，设为 false 可以让源对象不被删除，默认为 true </param>
        private void ConvertPlaceholderPictureToNormal(Shape pPicture, Slide toSlide, bool deleteSource = true)
        {
            // 将占位符中的图片导出，在页面中以相同的位置和大小插入为普通图片
            var tempName = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
            // A GUID file name in the temp folder gives each export its own PNG path.
            pPicture.Export(tempName, PpShapeFormat.ppShapeFormatPNG);
            // LinkToFile false and SaveWithDocument true embed the image in the presentation
            // rather than linking the temp file.
            Shape picture = toSlide.Shapes.AddPicture(tempName, MsoTriState.msoFalse, MsoTriState.msoTrue, pPicture.Left, pPicture.Top, pPicture.Width, pPicture.Height);
            // The new picture is added on top. Stepping it backward until it sits just above the
            // source keeps its layer once the source is removed.
            while (picture.ZOrderPosition - 1 > pPicture.ZOrderPosition)
            {
                picture.ZOrder(MsoZOrderCmd.msoSendBackward);
            }
            // The contained type is read before deletion, because the placeholder can no longer be
            // queried once it is deleted.
            bool hasPicture = pPicture.PlaceholderFormat.ContainedType == MsoShapeType.msoPicture;
            if (deleteSource)
            {
                pPicture.Delete();
                // 删除装有图片的占位符后，页面上会补回一个空的图片占位符，也要删除
                if (hasPicture) toSlide.Shapes[toSlide.Shapes.Count].Delete();
            }
        }

        /// <summary>
        /// 可以将图片或文本框等选择的形状的图层顺序改变为当前选中的图层顺序
        /// </summary>
        public void ChangeLayersOrderBySelection()
        {
            Selection sel = App.ActiveWindow.Selection;
            List<Shape> shapes = new List<Shape>();
            List<int> zorders = new List<int>();

            // With shapes selected, only those are reordered, in the order the selection returns
            // them; otherwise every shape on the current slide is taken.
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                sel.ShapeRange.Foreach(shape =>
                {
                    shapes.Add(shape);
                    zorders.Add(shape.ZOrderPosition);
                });
            }
            else
            {
                var currSlide = App.ActiveWindow.View.Slide as Slide;
                currSlide.Shapes.Foreach(shape =>
                {
                    shapes.Add(shape);
                    zorders.Add(shape.ZOrderPosition);
                });
            }

            // The positions are sorted, but the shape list is not, so the i-th shape in the list
            // is given the i-th lowest of the original positions.
            zorders = zorders.OrderBy(z => z).ToList();
            // All listed shapes go to the front in list order, so the last one ends on top and
            // each shape starts above its target.
            shapes.ForEach(s => s.ZOrder(MsoZOrderCmd.msoBringToFront));
            for (int i = 0; i < shapes.Count; i++)
            {
                // Targets rise with i, so moving a later shape down never passes an earlier placed
                // one. Example: six shapes, selected C(5), A(2), B(4) in that order give targets
                // 2, 4, 5, and C ends at 2, A at 4 and B at 5 while unselected shapes keep 1, 3
                // and 6.
                while (shapes[i].ZOrderPosition > zorders[i])
                {
                    shapes[i].ZOrder(MsoZOrderCmd.msoSendBackward);
                }
            }
        }

        /// <summary>
        /// 按名称排序 shape 的顺序
        /// </summary>
        public void ChangeLayersOrderByShapeName()
        {
            Selection sel = App.ActiveWindow.Selection;
            List<Shape> shapes = new List<Shape>();
            List<int> ids = new List<int>();
            List<int> zorders = new List<int>();

            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                sel.ShapeRange.Foreach(shape =>
                {
                    shapes.Add(shape);
                    ids.Add(shape.Id);
                    zorders.Add(shape.ZOrderPosition);
                });
            }
            else
            {
                var currSlide = App.ActiveWindow.View.Slide as Slide;
                currSlide.Shapes.Foreach(shape =>
                {
                    shapes.Add(shape);
                    ids.Add(shape.Id);
                    zorders.Add(shape.ZOrderPosition);
                });
            }

            if (shapes.Count > 0)
            {
                // names[i] is used as the name of shapes[i], so both arrays must line up by index.
                string[] names = PpXml.GetShapesName(shapes);
                
                var shapeNameDic = new Dictionary<string, Shape>();
                for (int i = 0; i < shapes.Count; i++)
                {
                    // Dictionary.Add throws when two shapes carry the same name, so duplicate
                    // names stop the command partway.
                    shapeNameDic.Add(names[i], shapes[i]);
                }

                // Sorting by key in ascending order makes the alphabetically first name take the
                // lowest original position; for names b, a, c, shape a goes lowest.
                var shapesSorted = shapeNameDic.OrderBy(s => s.Key).ToList();

                zorders = zorders.OrderBy(z => z).ToList();
                shapes.ForEach(s => s.ZOrder(MsoZOrderCmd.msoBringToFront));
                for (int i = 0; i < shapesSorted.Count; i++)
                {
                    while (shapesSorted[i].Value.ZOrderPosition > zorders[i])
                    {
                        shapesSorted[i].Value.ZOrder(MsoZOrderCmd.msoSendBackward);
                    }
                }
            }
        }

        /// <summary>
        /// 返回当前选中的页面的形状的排列
        /// </summary>
        public void ReverseLayersOrder()
        {
            Slide currSlide = App.ActiveWindow.View.Slide as Slide;
            if (currSlide.Shapes.Count <= 1)
            {
                return;
            }
            // Shapes is indexed by z order, and each send-to-back pushes the earlier moved shapes
            // up one place. Example: A1 B2 C3 becomes A B C, then B A C, then C B A.
            for (int i = 0; i < currSlide.Shapes.Count; i++)
            {
                currSlide.Shapes[i + 1].ZOrder(MsoZOrderCmd.msoSendToBack);
            }
        }

        /// <summary>
        /// 返回选中形状的图层顺序
        /// </summary>
        public void ReverseSelectionOrder()
        {
            if (App.ActiveWindow.Selection.Type == PpSelectionType.ppSelectionShapes)
            {
                List<Shape> selectedShapes = App.ActiveWindow.Selection.ShapeRange.ToList();

                // Selecting the last shape alone replaces the selection; then adding the rest from
                // the second-last down to the first gives the reverse of the original selection
                // order.
                selectedShapes[selectedShapes.Count - 1].Select();
                for (int i = selectedShapes.Count - 2; i >= 0; i--)
                {
                    selectedShapes[i].Select(MsoTriState.msoFalse);
                }
            }
        }

        /// <summary>
        /// 选择两个选择对象之间的所有对象
        /// </summary>
        public void SelectLayersBetweenSelection()
        {
            Selection sel = App.ActiveWindow.Selection;
            // Exactly two shapes must be selected; they mark the ends of the z-order span.
            if (sel.Type != PpSelectionType.ppSelectionShapes || sel.ShapeRange.Count != 2)
            {
                MessageBox.Show("请选择两个对象");
                return;
            }
            Shape s1 = sel.ShapeRange[1];
            Shape s2 = sel.ShapeRange[2];
            int lowerZOrder = 0;
            int upperZOrder = 0;
            List<Shape> shapesBetween = new List<Shape>();
            // 要求s1的位置在s2的下方
            if (s1.ZOrderPosition < s2.ZOrderPosition)
            {
                lowerZOrder = s1.ZOrderPosition;
                upperZOrder = s2.ZOrderPosition;
            }
            else
            {
                lowerZOrder = s2.ZOrderPosition;
                upperZOrder = s1.ZOrderPosition;
            }
            Slide slide = App.ActiveWindow.View.Slide as Slide;
            // Only visible shapes strictly between the two positions are collected, and they
            // follow the slide's z order from bottom to top.
            foreach(Shape item in slide.Shapes)
            {
                // 应当位于两个形状的位置之间 SlideShow 上可见
                if (item != s1 && item != s2 && item.ZOrderPosition > lowerZOrder  && item.ZOrderPosition < upperZOrder && item.Visible == MsoTriState.msoTrue)
                {
                    shapesBetween.Add(item);
                }
            }
            // Selecting s1 alone, then adding the shapes between in turn and s2 last, builds a
            // selection whose order runs from s1 to s2.
            s1.Select();
            if (s1.ZOrderPosition < s2.ZOrderPosition)
            {
                for (int i = 0; i < shapesBetween.Count; i++)
                {
                    shapesBetween[i].Select(MsoTriState.msoFalse);
                }
            }
            else
            {
                // shapesBetween follows the slide's z order from bottom to top. When s1 is the upper shape
                // it is walked in reverse, so the order still runs from s1 toward s2.
                for (int i = shapesBetween.Count - 1; i >= 0; i--)
                {
                    shapesBetween[i].Select(MsoTriState.msoFalse);
                }
            }
            s2.Select(MsoTriState.msoFalse);
        }

        /// <summary>
        /// 选择矢量图形（多边形）区域中的形状
        /// </summary>
        public void SelectShapesByRegion()
        {

            Selection sel = App.ActiveWindow.Selection;
            // 如果选择为图片、矩形、多边形、曲线、形状组等待则表示用户选择了多边形区域
            if (sel.Type != PpSelectionType.ppSelectionShapes
                || sel.ShapeRange.Count > 2
                || (sel.ShapeRange[1].Type != MsoShapeType.msoFreeform && sel.ShapeRange[1].Type != MsoShapeType.msoAutoShape))
            {
                MessageBox.Show("请选择一个矢量形状");
                return;
            }

            Shape regionShape = sel.ShapeRange[1];
            List<Shape> otherShapes = new List<Shape>();

            Slide slide = App.ActiveWindow.View.Slide as Slide;
            // 选择当前页面所有形状中每个不是 shape 的形状放在 otherShapes 中
            for (int i = 1; i <= slide.Shapes.Count; i++)
                if (slide.Shapes[i].Visible == MsoTriState.msoTrue && slide.Shapes[i] != regionShape)
                    otherShapes.Add(slide.Shapes[i]);

            // 求所有形状的中心点，用于判断它们与 shape 的包含关系
            List<PointF> centerPoints = new List<PointF>();
            float x = 0;
            float y = 0;
            for (int i = 0; i < otherShapes.Count; i++)
            {
                // The centre comes from the bounding box: Left 100 with Width 40 gives x 120.
                x = otherShapes[i].Left + otherShapes[i].Width / 2;
                y = otherShapes[i].Top + otherShapes[i].Height / 2;
                centerPoints.Add(new PointF(x, y));
            }

            // The returned flags line up by index with centerPoints, and therefore with otherShapes.
            bool[] isInside = regionShape.IsPointsInShape(centerPoints);

            // The old selection is cleared, so only shapes whose centre falls in the region end up
            // selected.
            App.ActiveWindow.Selection.Unselect();
            for (int i = 0; i < otherShapes.Count; i++)
                if (isInside[i])
                    otherShapes[i].Select(MsoTriState.msoFalse);

            // The region shape is hidden after use, and the visibility filter above keeps it out
            // of the shapes tested in later runs.
            regionShape.Visible = MsoTriState.msoFalse;
        }

        /// <summary>
        /// 删除区域外对象，用于快速筛选形状
        /// </summary>
        public void DeleteOuterShapes()
        {
            Selection sel = App.ActiveWindow.Selection;
            // 如果选择为图片、矩形、多边形、曲线、形状组等待则表示用户选择了多边形区域
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                ShapeRange selRange = sel.ShapeRange;
                // When the selection lies inside a group, the shapes selected within the group are
                // used instead.
                if (sel.HasChildShapeRange)
                    selRange = sel.ChildShapeRange;
                Shape boundary = null;
                List<Shape> shapesToTest = new List<Shape>();
                // 如果选择了多个形状，将最后的一个区域作为 shape 进行处理，找到“中心点”不在这个 shape 内的形状
                // 如果只选择了一个形状，将这个形状尺寸作为边界进行处理
                if (selRange.Count < 2)
                {
                    boundary = sel.ShapeRange[1];
                    Slide slide = App.ActiveWindow.View.Slide as Slide;
                    for (int i = 1; i <= slide.Shapes.Count; i++)
                    {
                        if (slide.Shapes[i] != boundary)
                        {
                            shapesToTest.Add(slide.Shapes[i]);
                        }
                    }
                }
                else
                {
                    boundary = selRange[selRange.Count];
                    for (int i = 1; i < selRange.Count; i++)
                    {
                        shapesToTest.Add(selRange[i]);
                    }
                }
                // Only autoshapes and freeforms can serve as a boundary; any other type stops the
                // command before anything is deleted.
                if (boundary.Type != MsoShapeType.msoAutoShape
                    && boundary.Type != MsoShapeType.msoFreeform)
                {
                    MessageBox.Show("错误：【边界形状不是矢量图形】\n请至少选择两个形状\n要求最后一个为矢量形状，\n将中心在最后一个形状外部的形状删除。");
                    return;
                }
                // 求所有形状的中心点，用于判断它们与 shape 的包含关系
                List<PointF> centerPoints = new List<PointF>();
                float x = 0;
                float y = 0;
                for (int i = 0; i < shapesToTest.Count; i++)
                {
                    x = shapesToTest[i].Left + shapesToTest[i].Width / 2;
                    y = shapesToTest[i].Top + shapesToTest[i].Height / 2;
                    centerPoints.Add(new PointF(x, y));
                }

                bool[] isInside = boundary.IsPointsInShape(centerPoints);

                // isInside lines up with shapesToTest. Shapes whose center lies outside the boundary are
                // deleted.
                for (int i = shapesToTest.Count - 1; i >= 0; i--)
                {
                    if (!isInside[i])
                    {
                        shapesToTest[i].Delete();
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择多个形状，要求最后一个为矢量形状，\n将中心在最后一个形状外部的形状删除。\n或者只选择一个形状，将当前幻灯片内形状中心不在选择形状内部的删除掉");
            }
        }

        /// <summary>
        /// 将选中的文本框改为正常文字排布方向
        /// </summary>
        public void TextFrame2Horizontal()
        {
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                return;
            }
            foreach (Shape item in sel.ShapeRange)
            {
                // Shapes with no text frame are skipped; the rest switch to horizontal text.
                if (item.HasTextFrame == MsoTriState.msoFalse)
                {
                    continue;
                }
                // Left and Top are saved and then restored, so the shape keeps its top-left corner
                // if the orientation change moves it.
                float left = item.Left;
                float top = item.Top;
                item.TextFrame2.Orientation = MsoTextOrientation.msoTextOrientationHorizontal;
                item.Left = left;
                item.Top = top;
            }
        }

        /// <summary>
        /// 将选中的文本框改为纵向文字排布方向
        /// </summary>
        public void TextFrame2Vertical()
        {
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                return;
            }
            foreach (Shape item in sel.ShapeRange)
            {
                if (item.HasTextFrame == MsoTriState.msoFalse)
                {
                    continue;
                }
                // As in TextFrame2Horizontal, the corner is kept while the text turns to East
                // Asian vertical flow.
                float left = item.Left;
                float top = item.Top;
                item.TextFrame2.Orientation = MsoTextOrientation.msoTextOrientationVerticalFarEast;
                item.Left = left;
                item.Top = top;
            }
        }

        /// <summary>
        /// 按文字排布方向让选中的文本框水平 / 垂直居中
        /// </summary>
        /// <param name="controlId"> 请按照本类文档书写的 ID 放进字符串里 </param>
        public void AlignBySelection(string controlId)
        {
            Selection sel = App.ActiveWindow.Selection;
            //每页都可以使用这个功能
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                float selLeft = 0;
                float selRight = 0;
                float selMidLR = 0;
                float selTop = 0;
                float selBottom = 0;
                float selMidUD = 0;
                ShapeRange shapeToAlign = sel.ShapeRange;
                Shape selShape = null;
                // 如果设置使用最后选择的对象，并且选择有效
                if (CustomSettings.Default.AlignShapeToLastSelection && AppCache.LastSelectedShapes.Count > 0)
                {
                    selLeft = AppCache.lastShapeLeft;
                    selRight = AppCache.lastShapeLeft + AppCache.lastShapeWidth;
                    selMidLR = AppCache.lastShapeLeft + AppCache.lastShapeWidth / 2;
                    selTop = AppCache.lastShapeTop;
                    selBottom = AppCache.lastShapeTop + AppCache.lastShapeHeight;
                    selMidUD = AppCache.lastShapeTop + AppCache.lastShapeHeight / 2;
                }
                else
                {
                    selShape = sel.ShapeRange[1];
                    selLeft = selShape.Left;
                    selRight = selShape.Left + selShape.Width;
                    selMidLR = (selLeft + selRight) / 2;
                    selTop = selShape.Top;
                    selBottom = selShape.Top + selShape.Height;
                    selMidUD = (selTop + selBottom) / 2;
                }

                // controlId must match one of these button IDs; any other value changes nothing.
                // The reference shape is also in the range, so it keeps its place. With the
                // example above, a shape 20 wide gets Left 115 for btnAlignMidLR and Left 130 for
                // btnAlignRight.
                switch (controlId)
                {
                    case "btnAlignLeft":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Left = selLeft;
                        }
                        break;
                    case "btnAlignMidLR":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Left = selMidLR - shapeToAlign[i].Width / 2;
                        }
                        break;
                    case "btnAlignRight":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Left = selRight - shapeToAlign[i].Width;
                        }
                        break;
                    case "btnAlignTop":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Top = selTop;
                        }
                        break;
                    case "btnAlignMidUD":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Top = selMidUD - shapeToAlign[i].Height / 2;
                        }
                        break;
                    case "btnAlignBottom":
                        for (int i = 1; i <= shapeToAlign.Count; i++)
                        {
                            shapeToAlign[i].Top = selBottom - shapeToAlign[i].Height;
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (sel.Type == PpSelectionType.ppSelectionSlides)
            {
                MessageBox.Show("当前选中的为幻灯片页面，请选择 Shape 对象");
            }
        }

        /// <summary>
        /// 左右相邻
        /// </summary>
        public void AlignLeftRight()
        {
            Selection sel = App.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择要对齐的对象");
                return;
            }
            ShapeRange shapesToAlign = sel.ShapeRange;
            // Shapes selected inside a group are laid out instead of the whole group.
            if (sel.HasChildShapeRange)
                shapesToAlign = sel.ChildShapeRange;

            // Each shape from the second on starts where the one before it ends; vertical
            // positions stay as they are. Example: Left 10 and Width 30 put the second shape at
            // 40; if it is 20 wide, the third goes to 60.
            for (int i = 2; i <= shapesToAlign.Count; i++)
            {
                shapesToAlign[i].Left = shapesToAlign[i - 1].Left + shapesToAlign[i - 1].Width;
            }
        }
    }
}

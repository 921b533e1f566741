using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NetOffice.PowerPointApi;
using System.Drawing;
using System.Windows;
using System.Windows.Forms.PropertyGridInternal;
using System.IO;
using System.Xml.Linq;
using MiriRen.BLL;
using Ionic.Zip;
using NetOffice.OfficeApi;
using MiriRen.Core;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi.Enums;
using Application = NetOffice.PowerPointApi.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MiriRen.BLL
{
    internal static class Judge
    {
        private static Application app = Addin.app;

#if true
        /// <summary>
        /// 判断页面上是否有该动画对应的形状
        /// </summary>
        /// <param name="slide"></param>
        /// <param name="effect"></param>
        /// <returns></returns>
        public static Boolean IsEffHasShp(Slide slide, Effect effect)
        {
            //利用xml解析，效率高
            //先获取当前页面的所有形状Id
            //再判断spTgt下的spid的整数值在不在里面

            List<int> shapeIds = new List<int>();
            Boolean isContains = false;

            MemoryStream msPkg = new MemoryStream();
            MemoryStream msXML = new MemoryStream();
            MemoryStream msZip2 = new MemoryStream();
            MemoryStream msPkg2 = new MemoryStream();

            slide.Copy();//复制Slide到剪贴板
            Clipboard.Clear();//清除剪贴板
            slide.Copy();
            //添加MemoryStream
            msPkg = Clipboard.GetData(PpXml.SlideClipboardFormat) as MemoryStream;
            msPkg.Seek(0, SeekOrigin.Begin);//将msPkg.定位到Zip开头
            ZipFile zipSlide = ZipFile.Read(msPkg);//将Zip读入到内存
            ZipEntry entryXML = zipSlide[PpXml.SlideFilename];//提取出Zip包中的xml
            entryXML.Extract(msXML);                //将xml解压到msXML
            msXML.Seek(0, SeekOrigin.Begin);    //将msXML定位到最初始位置

            //使用LINQ to XML读取XML
            XDocument xdoc = XDocument.Load(msXML);

            string tempStr = "";
            foreach (XElement xelem in xdoc.Descendants())
            {
                if (xelem.Name.LocalName == "cNvPr")
                {
                    if (xelem.Parent.Parent.Name.LocalName == "lockedCanvas")
                    {
                        continue;
                    }
                    tempStr = xelem.Attribute("id").Value;
                    shapeIds.Add(Convert.ToInt32(tempStr));
                }
            }

            XElement timing = null;
            //获取timing的XElement
            foreach (XElement xelem in xdoc.Descendants())
            {
                if (xelem.Name.LocalName == "timing")
                {
                    timing = xelem;
                    break;
                }
            }

            IEnumerable<XElement> spTgts = timing.Descendants().Where(s => s.Name.LocalName == "spTgt");
            foreach (XElement xelem in spTgts)
            {
                //有对应形状则结束查找
                int tempId = Convert.ToInt32(xelem.Attribute("spid").Value);
                if (tempId == effect.Shape.Id && shapeIds.Contains(tempId))
                {
                    isContains = true;
                    break;
                }
            }
            msPkg.Dispose();
            msXML.Dispose();
            msZip2.Dispose();
            msPkg2.Dispose();

            return isContains;
        }
# endif
        /// <summary>
        /// 判断是否有幻灯片使用了此布局
        /// </summary>
        /// <param name="customLayout">需要判断的自定义布局</param>
        /// <returns></returns>
        public static Boolean IsCustomLayoutUsed(CustomLayout customLayout)
        {
            CustomLayouts sldMasCustomLayouts = app.ActivePresentation.SlideMaster.CustomLayouts;
            List<CustomLayout> customLayouts = new List<CustomLayout>();
            foreach (Slide sld in app.ActivePresentation.Slides)
            {
                CustomLayout cusLayout = sld.CustomLayout;
                if (!customLayouts.Contains(cusLayout))
                {
                    customLayouts.Add(cusLayout);
                }
            }
            if (customLayouts.Contains(customLayout))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 将组合内部所有形状添加进list形状列表中
        /// </summary>
        /// <param name="group">组合或者ShpType.msoGroup</param>
        /// <param name="sldShapesList">需要储存的形状列表</param>
        public static void AddSldShapesFromGroup(Shape group, ref List<Shape> sldShapesList)
        {
            foreach (Shape item in group.GroupItems)
            {
                sldShapesList.Add(item);
                //如果恰巧是组合，则接着调用本方法
                if (item.Type == MsoShapeType.msoGroup)
                {
                    AddSldShapesFromGroup(item, ref sldShapesList);
                }
            }
        }
       
        public static bool IsGroupHasChildEff(Shape group)
        {
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            if (slide == null) return false;

            Sequence seq = slide.TimeLine.MainSequence;
            List<Shape> items = new List<Shape>();
            items = MyMethod.GetGroupItems(group);
            foreach (Shape item in items)
            {
                foreach (Effect eff in seq)
                {
                    if (eff.Shape == item)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 选择栏里形状的数量是否为一个？
        /// </summary>
        /// <param name="sel"></param>
        /// <returns></returns>
        public static Boolean IsOneShape(Selection sel)
        {
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                if (sel.ShapeRange.Count == 1)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 选择栏里第一个形状是否为直线？
        /// </summary>
        /// <param name="sel"></param>
        /// <returns></returns>
        public static Boolean IsOneLine(Selection sel)
        {
            if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                if (sel.ShapeRange[1].Type == MsoShapeType.msoLine)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 当前图形，闭合与否
        /// </summary>
        /// <param name="shape"></param>
        /// <returns></returns>
        public static Boolean IsShapeClose(Shape shape)
        {
            //如果是非（自由形式、自选图形），就返回False
            if ((shape.Type != MsoShapeType.msoFreeform)
                && (shape.Type != MsoShapeType.msoAutoShape))
            {//不是正常闭合的形状
                return false;
            }
            else
            {
                //不用改变形状判断时，shape对象变量可以指向同一对象
                Shape copyShape = shape;
                if (copyShape.Type != MsoShapeType.msoFreeform)
                {
                    //可能是AutoShape自选图形，则添加顶点
                    copyShape = shape.Duplicate()[1];
                    copyShape.Left = shape.Left;
                    copyShape.Top = shape.Top;
                    copyShape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine,
                        MsoEditingType.msoEditingCorner,
                        0f, 0f, 0f, 0f, 0f, 0f);
                    copyShape.Nodes.Delete(2);
                }
                //取的是nodes节点数
                int count = copyShape.Nodes.Count;
                float startX = 0;
                float startY = 0;
                float endX = 0;
                float endY = 0;
                PpExtensions.PointF(copyShape.Nodes[1], ref startX, ref startY);
                PpExtensions.PointF(copyShape.Nodes[count], ref endX, ref endY);
                if (copyShape != shape) copyShape.Delete();
                //比较首尾节点的X、Y是否相等
                bool xEqual = Math.Abs(startX - endX) < 0.005;
                bool yEqual = Math.Abs(startY - endY) < 0.005;

                if (xEqual && yEqual)
                {
                    return true;
                }
            }
            return false;
        }

        public static void GetGroupItemsCount()
        {
            Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择一个形状");
            }
            else
            {
                if (sel.ShapeRange.Count != 1)
                {
                    MessageBox.Show("选择的形状的数量要是一个");
                }
                else
                {
                    Shape shp = sel.ShapeRange[1];
                    MessageBox.Show("shp.GroupItems.Count:" + shp.GroupItems.Count);
                }
            }
        }
        /// <summary>
        /// 当前形状，有无动画添加在其上
        /// </summary>
        /// <param name="shp"></param>
        /// <returns></returns>
        public static Boolean IsShpHasEff(Shape shp)
        {
            Slide slide = app.ActiveWindow.View.Slide as Slide;
            if (slide != null)
            {
                Sequence timeSeq = slide.TimeLine.MainSequence;
                //遍历此页动画
                foreach (Effect eff in timeSeq)
                {
                    if (eff.Shape.Id == shp.Id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

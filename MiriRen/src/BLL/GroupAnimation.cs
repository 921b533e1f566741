/*
 * Groups several selected shapes while keeping their animations. It duplicates the selection and
 * groups the copies. It then edits the slide's XML through the clipboard, so that animation
 * targets and shape names that belonged to the original ids move to the copies' ids. The edited
 * slide is pasted back after the current slide, the old slide is deleted, and the originals are
 * removed from the pasted slide. GetIDs must run on the originals and then on the copies before
 * SetClipboardContent, because ReplaceIDs pairs the two id lists by position. The user's clipboard
 * contents are overwritten along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using Ionic.Zip;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.OfficeApi.Enums;
using Application = NetOffice.PowerPointApi.Application;
using Clipboard = System.Windows.Forms.Clipboard;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MiriRen.BLL
{
    internal static class GroupAnimation
    {
        /// <summary>
        /// Read once when the class is initialized and shared by every method here, so later
        /// changes to Addin.app are not seen.
        /// </summary>
        static Application app = Addin.app;

        //方式2：选中形状复制，克隆出一个同样的，然后再添加动画
        //这种方式：对于创建的Slide对象，无论是动画对象上面的Slide属性，还是View对象上面的
        //都返回BadCOMException错误；但是对于那几个Effect动画，就可以获取Slide属性
        //--这种方式在Selection对象上取到的Timeline还是原动画
        public static void GroupAnim()
        {
            MyMethod.RemoveEffectWithoutShape();
            Selection sel = app.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择形状后进行此操作");
            }
            else if (sel.ShapeRange.Count < 2)
            {
                MessageBox.Show("要选择两个以上的形状才能使用组动画");
            }
            else
            {
                Slide slide = app.ActiveWindow.View.Slide as Slide;
                Sequence seq = slide.TimeLine.MainSequence;
                //获取选择的形状
                List<Shape> selShps = new List<Shape>();
                //获取选择的形状的复制形状
                List<Shape> selShpsCopy = new List<Shape>();

                //通过xml文件方式修改复制形状的Id属性，
                //在复制的副本上创建组合，然后把Id对应关系写回Slide
                List<int> oldIDs = new List<int>();
                List<int> newIDs = new List<int>();
                //记录当前动画数量
                int currEffCount = seq.Count;

                // The originals are kept in ShapeRange order; the selection loop and the position
                // correction below index them in step with the copies.
                foreach (Shape shp in sel.ShapeRange)
                {
                    selShps.Add(shp);
                }
                //获取原本选中形状的顺序
                GetIDs(sel.ShapeRange, oldIDs);

                // For ReplaceIDs to pair ids correctly, the copies must list in the same order as
                // the originals. For example, oldIDs [4,5] and newIDs [9,10] pair 4 with 9 and 5
                // with 10.
                ShapeRange shpsCopy = sel.ShapeRange.Duplicate();
                foreach (Shape shp in shpsCopy)
                {
                    selShpsCopy.Add(shp);
                }
                //获取克隆出来的Id
                GetIDs(shpsCopy, newIDs);


                //克隆出来的顺序和复制前是一样的
                selShpsCopy[0].Select();
                // The first copy was selected on its own, replacing the selection; passing
                // msoFalse for Replace adds each further copy to it, so only the copies end up
                // selected.
                for (int i = 1; i < selShps.Count; i++)
                {
                    selShpsCopy[i].Select(MsoTriState.msoFalse);//Office2007只能用MsoFalse方式才正常
                }

                // Grouping acts on the current selection, which now holds only the duplicated
                // shapes.
                Shape newShp = app.ActiveWindow.Selection.ShapeRange.Group();
                //组合前后会造成改变，所以恢复原来的名字并修正回原来的位置
                newShp.Name = "组合 " + newIDs[0].ToString();
                // The copies are created at an offset from the originals, so the group is shifted
                // back by the first pair's difference. For example, a copy at Left 110 and an
                // original at Left 100 move the group left by 10.
                newShp.Left -= selShpsCopy[0].Left - selShps[0].Left;
                newShp.Top -= selShpsCopy[0].Top - selShps[0].Top;

                //这个功能用到了修改xml文件的方法
                SetClipboardContent(app.ActiveWindow.View.Slide as Slide, oldIDs, newIDs);
                // The clipboard now holds the edited slide package; it is pasted directly after
                // the current slide, and [1] takes the first slide of the returned range.
                Slide newSld = app.ActivePresentation.Slides.Paste(slide.SlideIndex + 1)[1];
                MyMethod.EnSameSlideBackground(slide, newSld);//设置默认的edit背景
                // Deleting the original slide shifts the new slide's index down by one, so the
                // GotoSlide call reads newSld.SlideIndex after the deletion.
                slide.Delete();
                // Goes backwards because deleting by index while moving forward would skip the
                // shape that slides into the deleted position. Only shapes whose id is one of the
                // originals' are removed.
                for (int i = newSld.Shapes.Count; i >= 1; i--)
                {
                    if (oldIDs.Contains(newSld.Shapes[i].Id))
                    {
                        newSld.Shapes[i].Delete();
                    }
                }
                //跳转到刚做完的幻灯片
                app.ActiveWindow.View.GotoSlide(newSld.SlideIndex);

                MessageBox.Show("完成");
                return;
            }
        }
        ///<summary>
        ///获取ShapeRange的图形的原始ID号
        ///</summary>
        ///<param name="shaperange">ShapeRange</param>
        ///<param name="ids">存放Id的列表</param>
        private static void GetIDs(ShapeRange shaperange, List<int> ids)
        {
            MemoryStream msPkg = new MemoryStream();
            MemoryStream msSlideXML = new MemoryStream();
            MemoryStream msZip2 = new MemoryStream();
            MemoryStream msSlidePkg2 = new MemoryStream();

            //将Shape复制到剪贴板，pptx格式的Shape都是zip包，采用ZipFile打开 
            //这里一定要执行2次复制，因为第1次无法复制动画对象
            shaperange.Copy();//复制Shape到剪贴板
            Clipboard.Clear();//清除剪贴板
            shaperange.Copy();
            // If the clipboard data for this format is not a MemoryStream, the method returns and
            // leaves ids unchanged.
            msPkg = Clipboard.GetData(PpXml.ShapeClipboardFormat) as MemoryStream;
            if (msPkg == null)
                return;
            msPkg.Seek(0, SeekOrigin.Begin);//将msPkg.定位到Zip开头
            // The copied shapes arrive as a zip package; PpXml.ShapeFilename names the XML entry
            // that describes them.
            ZipFile zipSlide = ZipFile.Read(msPkg);//将Zip读入到内存
            ZipEntry entryXML = zipSlide[PpXml.ShapeFilename];//提取出Zip包中的xml
            entryXML.Extract(msSlideXML);            //将xml解压到msSlideXML
            msSlideXML.Seek(0, SeekOrigin.Begin);    //将msSlideXML定位到最初始位置

            //使用LINQ to XML读取XML
            XDocument xdoc2 = XDocument.Load(msSlideXML);

            /*思路，获取cNvPr节点，获取id值*/
            string temp = "";
            // Appends to the caller's list in document order, so the list should start empty. A
            // group contributes its own cNvPr as well as those of its members. Any cNvPr whose
            // grandparent is lockedCanvas is skipped.
            foreach (XElement xelem in xdoc2.Descendants())
            {
                if (xelem.Name.LocalName == "cNvPr")
                {
                    //跳过lockedCanvas里的节点
                    if (xelem.Parent.Parent.Name.LocalName == "lockedCanvas")
                    {
                        continue;
                    }
                    temp = xelem.Attribute("id").Value;
                    // Convert.ToInt32 throws FormatException if an id attribute is not a whole
                    // number.
                    ids.Add(Convert.ToInt32(temp));
                }
            }
            msPkg.Dispose();
            msSlideXML.Dispose();
            msZip2.Dispose();
            msSlidePkg2.Dispose();
        }
        ///<summary>
        ///将Slide复制到剪贴板，并把其中的旧Id替换为新Id后写回剪贴板
        ///</summary>
        ///<param name="slide">Slide</param>
        ///<param name="oldIDs">原形状的Id</param>
        ///<param name="newIDs">复制形状的Id</param>
        private static void SetClipboardContent(Slide slide, List<int> oldIDs, List<int> newIDs)
        {
            MemoryStream msPkg = new MemoryStream();
            MemoryStream msSlideXML = new MemoryStream();
            MemoryStream msZip2 = new MemoryStream();
            MemoryStream msSlidePkg2 = new MemoryStream();
            //将Slide复制到剪贴板，pptx格式的Slide都是zip包，采用ZipFile打开 
            //这里一定要执行2次复制，因为第1次无法复制动画对象
            slide.Copy();//复制Slide到剪贴板
            Clipboard.Clear();//清除剪贴板
            slide.Copy();
            // Same clipboard round trip as GetIDs, but for a whole slide, whose package holds its
            // XML under PpXml.SlideFilename.
            msPkg = Clipboard.GetData(PpXml.SlideClipboardFormat) as MemoryStream;
            if (msPkg == null)
                return;
            msPkg.Seek(0, SeekOrigin.Begin);//将msPkg.定位到Zip开头
            ZipFile zipSlide = ZipFile.Read(msPkg);//将Zip读入到内存
            ZipEntry entryXML = zipSlide[PpXml.SlideFilename];//提取出Zip包中slide.xml
            msSlideXML = new MemoryStream();
            entryXML.Extract(msSlideXML);            //将xml解压到msSlideXML
            msSlideXML.Seek(0, SeekOrigin.Begin);    //将msSlideXML定位到最初始位置

            //使用LINQ to XML读取XML
            XDocument xdoc2 = XDocument.Load(msSlideXML);
            // Edits the loaded document in place; only after this is it saved back into the
            // package.
            ReplaceIDs(xdoc2, oldIDs, newIDs);
            xdoc2.Save(msSlidePkg2);
            // Rewound so that UpdateEntry reads the new XML from its start.
            msSlidePkg2.Seek(0, SeekOrigin.Begin);

            //将XML写入到zip2包
            zipSlide.UpdateEntry(PpXml.SlideFilename, msSlidePkg2);
            // The whole package is saved again so the clipboard receives a complete zip that
            // includes the replaced entry.
            zipSlide.Save(msZip2);
            msZip2.Seek(0, SeekOrigin.Begin);

            //必须设置Format，否则会提示剪切板格式错误
            Clipboard.SetData(PpXml.SlideClipboardFormat, msZip2);

            zipSlide.Dispose();
            msPkg.Dispose();
            msSlideXML.Dispose();
            msZip2.Dispose();
            msSlidePkg2.Dispose();
        }
        ///<summary>
        ///ReplaceIDs 将原始 ID 替换为新的 ID，按顺序对应
        ///</summary>
        ///<param name="xdoc">slide的xml文档</param>
        ///<param name="oldIDs">原形状的Id</param>
        ///<param name="newIDs">复制形状的Id</param>
        private static void ReplaceIDs(XDocument xdoc, List<int> oldIDs, List<int> newIDs)
        {
            //用Dictionary来存储的话，就不用再排列数据的对应关系了
            Dictionary<int, int> dic = new Dictionary<int, int>();
            //转换为二维关系
            for (int i = 0; i < newIDs.Count; i++)
            {
                // Builds the old-to-new id map. oldIDs must be at least as long as newIDs, and a
                // repeated old id makes Add throw ArgumentException.
                dic.Add(oldIDs[i], newIDs[i]);
            }

            //思路
            //记下Id的变化情况，找到 cNvPr和 spTgt两个节点的xml下的Id

            /* 标签目录
             * ①等级
             * p:{timing}
             *  p:{tnLst}
             *      p:{par}
             *          p:{cTn}
             *              p:{childTnLst}
             *                  p:{seq}
             *                      p:{cTn}
             *                      p:{prevCondLst}
             *                          p:{cond}
             *                              p:{tgtEl}
             *                                  p:{spTgt}
             *                                      {attrb_Name:spid},{attrb_Val:5}
             *                                  
             * ②等级
             * p:{sp}
             *  /
             *  ?{nvSpPr}
             *      [1]{cNvPr},{@id:4},{@name:标题 3}
             *          
             * ③等级
             * p:{grpSp}
             *  p:{nvGrpSpPr}
             *      p:{cNvPr},{@id:5},{@name:组合 4}
             *          
             */

            //处理timing下的动画属性，动画属性的spid和其动画对象的Id是一致的
            //所以可以修改动画spid属性，指向其动画对象的Id数值就可以了
            XElement timing = null;
            // Only the first timing element in document order is used; without one, the animation
            // targets are left unchanged.
            foreach (XElement xelem in xdoc.Descendants())
            {
                if (xelem.Name.LocalName == "timing")
                {
                    timing = xelem;
                    break;
                }
            }
            if (timing != null)
            {
                // Each spTgt whose spid is an original id is repointed to the paired copy. For
                // example, spid 4 becomes "9", so the animation now drives the copy.
                IEnumerable<XElement> spTgts = timing.Descendants().Where(s => s.Name.LocalName == "spTgt");
                string temp = "";
                int tempid = 0;
                foreach (XElement xelem in spTgts)
                {
                    temp = xelem.Attribute("spid").Value;
                    tempid = Convert.ToInt32(temp);
                    if (oldIDs.Contains(tempid))
                    {
                        xelem.Attribute("spid").Value = dic[tempid].ToString();
                    }
                }
            }

            //修改图形本身的名字

            //一定先找cNvPr，再找name属性，如果先找存储新Id的集合
            //会发生Id混乱--比如复制成粘贴是Left，原图形是另外一个复制的Picture类型
            //显然此时，oldIDs集合就会存储旧Id和新Id的重复部分

            //所以一定要先判断
            Dictionary<int, XAttribute> newShps = new Dictionary<int, XAttribute>();
            List<XAttribute> sldNewContainShps = new List<XAttribute>();//存储新slide已经包含的形状id了
            //先遍历cNvPr属性元素，将新Id的存起来--不然会发生重复
            foreach (XElement xelem in xdoc.Descendants(PpXml.XNamespaceP + "cNvPr"))
            {
                // This first pass only collects the name attributes of shapes whose id is a copy's
                // id, limited to cNvPr in the PpXml.XNamespaceP namespace. It collects them before
                // any name changes, so that later renaming cannot confuse old and new entries.
                int tempid2 = Convert.ToInt32(xelem.Attribute("id").Value);
                if (newIDs.Contains(tempid2))
                {
                    // A copy id that appears twice among these elements makes Add throw.
                    newShps.Add(tempid2, xelem.Attribute("name"));
                }
            }
            //再遍历cNvPr属性元素，把旧Id形状的名字赋给对应的新Id形状
            foreach (XElement xelem in xdoc.Descendants(PpXml.XNamespaceP + "cNvPr"))
            {
                int tempid2 = Convert.ToInt32(xelem.Attribute("id").Value);
                //修改cNvPr属性的形状
                if (oldIDs.Contains(tempid2))
                {
                    // Gives each copy the name of its original. With 4 paired to 9, the shape with
                    // id 9 takes the name of the shape with id 4. A paired id that was not
                    // collected in the first pass throws KeyNotFoundException.
                    newShps[dic[tempid2]].Value = xelem.Attribute("name").Value;
                }
            }
        }

        private class newGroupShapeType
        {
            public int _shapeIndex { get; set; }
            public Shape _shape { get; set; }
            public bool _hasEffect { get; set; }
            public List<int> _effectsIDs { get; set; }
            public List<Effect> _effects { get; set; }
        }
    }
}

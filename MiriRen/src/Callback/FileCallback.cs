/*
 * Ribbon command handlers that act on the active PowerPoint window's selection. They can copy a
 * slide, shapes or slides into a new presentation of the same page size, or rebuild slides as
 * picture backgrounds in a new presentation. They can also turn selected shapes into an animated
 * GIF, or copy a picture's media file out. One shared instance is reached through Instance, and
 * each handler reads its input from Addin.app's active window when called rather than from stored
 * state.
 */
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using MelviniaGifRecoder.Encoding;

using MiriRen.BLL;

using WelteRo;

namespace MiriRen.Callback
{
    public class FileCallback
    {
        /// <summary>
        /// Created when the type is first used; because the constructor is private, callers obtain
        /// it through Instance.
        /// </summary>
        private static FileCallback _instance = new FileCallback();

        public static FileCallback Instance
        {
            get
            {
                return FileCallback._instance;
            }
        }

        private NetOffice.PowerPointApi.Application App = Addin.app;


        private FileCallback()
        { }

        #region 拆分幻灯片

        /// <summary>
        /// 拆分幻灯片
        /// </summary>
        public void BySelection()
        {
            // The selection is read once and used twice: first to put content on the clipboard,
            // then, after the new presentation exists, to choose how to paste it. curSlide and
            // slideLst keep the source slides for the background step.
            Selection sel = Addin.app.ActiveWindow.Selection;
            Slide curSlide = null;
            List<Slide> slideLst = new List<Slide>();
            List<Shape> shapeLst = new List<Shape>();

            // Text selections are refused before anything is copied or any presentation is
            // created.
            if (sel.Type == PpSelectionType.ppSelectionText)
            {
                System.Windows.Forms.MessageBox.Show("请勿在选中文本内容的时候使用此命令");
                return;
            }

            switch (sel.Type)
            {
                case PpSelectionType.ppSelectionNone:
                    curSlide = Addin.app.ActiveWindow.View.Slide as Slide;
                    curSlide.Copy();
                    break;
                case PpSelectionType.ppSelectionShapes:
                    foreach (Shape shape in sel.ShapeRange)
                    {
                        shapeLst.Add(shape);
                    }
                    sel.Copy();
                    break;
                case PpSelectionType.ppSelectionSlides:
                    // Source slides are kept in selection order, so slideLst[i - 1] lines up with
                    // the 1-based pasted range below.
                    foreach (Slide slide in sel.SlideRange)
                    {
                        slideLst.Add(slide);
                    }
                    sel.SlideRange.Copy();
                    break;
                case PpSelectionType.ppSelectionText:
                    System.Windows.Forms.MessageBox.Show("请勿在选中文本内容的时候使用此命令");
                    return;
                default:
                    break;
            }
            //复制完成
            var prs = Addin.app.ActivePresentation;
            var width = prs.PageSetup.SlideWidth;
            var height = prs.PageSetup.SlideHeight;
            Presentation newPrs = Addin.app.Presentations.Add();
            newPrs.PageSetup.SlideWidth = width;
            newPrs.PageSetup.SlideHeight = height;
            switch (sel.Type)
            {
                case PpSelectionType.ppSelectionNone:
                    // Paste returns a 1-based range, so [1] is the single copied slide, whose
                    // background is then matched to the source slide.
                    Slide sd = newPrs.Slides.Paste()[1];
                    MiriRen.BLL.MyMethod.EnSameSlideBackground(curSlide, sd);
                    break;
                case PpSelectionType.ppSelectionShapes:
                    // Shapes need a slide to land on, so one is added at position 1 from the first
                    // custom layout and switched to a blank layout before pasting.
                    Slide sd2 = newPrs.Slides.AddSlide(1, newPrs.SlideMaster.CustomLayouts[1]);
                    sd2.Layout = PpSlideLayout.ppLayoutBlank;
                    sel.ShapeRange.Copy();
                    sd2.Shapes.Paste();
                    break;
                case PpSelectionType.ppSelectionSlides:
                    // Pasted slide i pairs with selected slide i. For example, with three slides
                    // selected, sdrg[2] takes the design of sel.SlideRange[2] and is passed with
                    // slideLst[1] to the background call.
                    SlideRange sdrg = newPrs.Slides.Paste();
                    //格式复原
                    for (int i = 1; i <= sel.SlideRange.Count; i++)
                    {
                        //应用布局返回最初设计
                        sdrg[i].Design = sel.SlideRange[i].Design;
                        //加纯色背景去除
                        MiriRen.BLL.MyMethod.EnSameSlideBackground(slideLst[i - 1], sdrg[i]);
                    }
                    break;
                case PpSelectionType.ppSelectionText:
                    break;
                default:
                    break;
            }
        }

        #endregion 拆分幻灯片

        #region 导出幻灯片与图片对象层

        /// <summary>
        /// 导出幻灯片与图片对象层
        /// </summary>
        public void CreateImage()
        {
            //1 获得选中的幻灯片
            Selection sel = Addin.app.ActiveWindow.Selection;

            // Two or more selected slides limits the export to those slides; a single selected
            // slide, or any other selection, exports every slide of the presentation.
            List<Slide> slideLst = new List<Slide>();
            var p = Addin.app.ActivePresentation;
            if (sel.Type == PpSelectionType.ppSelectionSlides && sel.SlideRange.Count >= 2)
            {
                foreach (Slide sld in Addin.app.ActiveWindow.Selection.SlideRange)
                {
                    slideLst.Add(sld);
                }
            }

            else
            {
                foreach (Slide sld in p.Slides)
                {
                    slideLst.Add(sld);
                }
            }
            //2 新建一个演示文稿作为容器
            var prs = Addin.app.Presentations.Add();
            prs.PageSetup.SlideWidth = p.PageSetup.SlideWidth;
            prs.PageSetup.SlideHeight = p.PageSetup.SlideHeight;
            var cl = prs.SlideMaster.CustomLayouts[7];
            for (var i = 0; i < slideLst.Count; i++)
            {
                var sld = slideLst[i];
                //输出并计算
                var img = ExportSlideContainedGradentShape(sld);
                // Each source slide is rendered to a temporary PNG and appended as a new slide
                // whose own background is that picture; FollowMasterBackground is turned off so
                // the slide's fill applies, and the file is deleted after UserPicture loads it.
                Slide sd = prs.Slides.AddSlide(prs.Slides.Count + 1, cl);
                sd.FollowMasterBackground = MsoTriState.msoFalse;
                sd.Background.Fill.UserPicture(img);
                System.IO.File.Delete(img);
            }

            MessageBox.Show("完成");
        }

        /// <summary>
        /// 将幻灯片中带有渐变的图形提取出来，放到图片层
        /// </summary>
        /// <param name="slide"></param>
        /// <returns></returns>
        private string ExportSlideContainedGradentShape(Slide slide)
        {
            //0 获得文件临时目录
            var tempPath = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";//获得临时路径

            //1 找出渐变的图形
            Shapes shapes = slide.Shapes;
            // Only autoshapes and freeforms with a gradient fill are collected; other types,
            // including groups, are left as they are.
            List<Shape> gradentShapes = new List<Shape>();
            foreach (Shape shp in shapes)
            {
                if ((shp.Type == MsoShapeType.msoAutoShape || shp.Type == MsoShapeType.msoFreeform))
                {
                    if (shp.Fill.Type == MsoFillType.msoFillGradient)
                    {
                        gradentShapes.Add(shp);
                    }
                }
            }
            //2 将渐变的图形转换为图片，并放置到图形的其上
            List<Shape> gradentPictures = new List<Shape>();
            foreach (var gs in gradentShapes)
            {
                var tempName = System.IO.Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";//获得临时路径
                gs.Export(tempName, PpShapeFormat.ppShapeFormatPNG);
                // The shape's PNG is placed as a picture at the shape's own left, top, width and
                // height.
                var pic = slide.Shapes.AddPicture(tempName, MsoTriState.msoFalse, MsoTriState.msoTrue, gs.Left, gs.Top, gs.Width, gs.Height);
                System.IO.File.Delete(tempName);
                // Sending the picture back one step at a time stops once it passes the original.
                // For example, with the shape at 3 and the new picture at 6, the picture moves 6,
                // 5, 4, 3 while the shape is pushed to 4, leaving the picture directly beneath it,
                // so hiding the shape lets the picture take its place.
                while (pic.ZOrderPosition > gs.ZOrderPosition)
                {
                    pic.ZOrder(MsoZOrderCmd.msoSendBackward);
                }

                gradentPictures.Add(pic);
                //原对象不可见
                gs.Visible = MsoTriState.msoFalse;
            }
            //3 导出为png，并删除新增的图，并回复原有对象
            slide.Export(tempPath, ".png");

            // Matching indexes in the two lists let each original be shown again and its picture
            // deleted, returning the slide to its previous state. Only the PNG at tempPath
            // remains, and CreateImage deletes it.
            for (var i = gradentShapes.Count - 1; i >= 0; i--)
            {
                gradentShapes[i].Visible = MsoTriState.msoTrue;
                gradentPictures[i].Delete();
                gradentPictures.RemoveAt(i);
            }
            return tempPath;
        }

        #endregion 导出幻灯片与图片对象层

        #region 动图色块与选中元素导出为动图

        /// <summary>
        /// 将选中的色块导出为动图
        /// </summary>
        public void GifFromSelection()
        {
            //选中图形，并单击一键动图
            string outFile = Path.Combine(LPath.AppFolder, "gif", MiriRen.BLL.MyMethod.GetDateTimeString() + ".gif");

            //1 判断保存在哪里，工作目录无法工作，而桌面存放有可能造成不便
            //默认存在插件文件夹下的gif文件夹
            string outDir = Path.GetDirectoryName(outFile);
            if (!Directory.Exists(outDir))
            {
                Directory.CreateDirectory(outDir);
            }
            //2 获得选中的色块
            Selection sel = Addin.app.ActiveWindow.Selection;
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择对象");
            }
            else
            {
                //处理分组情况
                ShapeRange shpRange = sel.ShapeRange;
                // When the selection is inside a group, the selected child shapes are used instead
                // of the whole group.
                if (sel.HasChildShapeRange)
                    shpRange = sel.ChildShapeRange;
                int shapeCount = shpRange.Count;
                string[] ordernum = MyMethod.GetOrderNum(shapeCount);
                //输出图片到一个临时目录
                string tempFolder = Path.Combine(outDir, MyMethod.GetDateTimeString()) + Path.DirectorySeparatorChar;
                // Frames go into a subfolder named by a second date-time string, and the trailing
                // separator lets file names be appended directly.
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }
                List<String> imageList = new List<string>();
                for (int i = 0; i < shapeCount; i++)
                {
                    string name = string.Format(tempFolder + ordernum[i] + ".png");
                    imageList.Add(name);
                    // ShapeRange is 1-based while the loop and imageList are 0-based, hence i + 1.
                    shpRange[i + 1].Export(name, PpShapeFormat.ppShapeFormatPNG);
                }
                //采用输出的图片制作动图并保存
                AnimatedGifEncoder encoder = new AnimatedGifEncoder();
                encoder.Start(outFile);
                encoder.SetDelay(200);
                encoder.SetRepeat(0);
                //将选中的东西组合在一个列表中
                List<Image> imagesL = new List<Image>();
                // The canvas size is taken from the first shape, converted from points to pixels
                // at 96 per 72; a shape 144 by 72 points gives a 192 by 96 bitmap. Every frame is
                // drawn on this one bitmap.
                Bitmap bm = new Bitmap((int)(shpRange[1].Width * 96 / 72), (int)(shpRange[1].Height * 96 / 72));
                Graphics g = Graphics.FromImage(bm);
                for (int i = 0; i < imageList.Count; i++)
                {
                    Image img = Image.FromFile(imageList[i]);
                    // Each frame clears the canvas to white and centres the image using integer
                    // division; an image larger than the canvas gets a negative offset and is
                    // cropped on both sides.
                    g.FillRectangle(new SolidBrush(Color.White), 0, 0, bm.Width, bm.Height);
                    g.DrawImage(img, (bm.Width - img.Width) / 2, (bm.Height - img.Height) / 2);
                    img.Dispose();
                    encoder.AddFrame(bm, 0, 0);
                }
                g.Dispose();

                bm.Dispose();

                encoder.Finish();

                System.Windows.Forms.MessageBox.Show("成功");
                System.Diagnostics.Process.Start(outDir);
            }
        }


        /// <summary>
        /// 复制选中的gif
        /// </summary>
        public void CopyGif()
        {
            NetOffice.PowerPointApi.Selection sel = Addin.app.ActiveWindow.Selection;
            if (sel.Type == PpSelectionType.ppSelectionShapes)//选中shape
            {

                //1. 寻找第一个图片对象
                //处理分组情况
                Shape pic = null;
                ShapeRange shpRange = sel.ShapeRange;
                if (sel.HasChildShapeRange)
                    shpRange = sel.ChildShapeRange;
                // Only the first picture shape found in the selection, or in the selected group
                // children, is used.
                foreach (Shape shp in shpRange)
                {
                    if (shp.Type == MsoShapeType.msoPicture)
                    {
                        pic = shp;
                        break;
                    }
                }
                if (pic == null)
                {
                    System.Windows.Forms.MessageBox.Show("请选择图片格式的对象");
                }
                else
                {
                    //获得gif文件保存的地方
                    string path = PpXml.GetShapeMediaFile(pic);
                    // When no file exists at the path returned by GetShapeMediaFile, nothing is
                    // copied and no message is shown.
                    if (System.IO.File.Exists(path))
                    {
                        MiriRen.BLL.MyMethod.CopyGif(path);
                        System.Windows.Forms.MessageBox.Show("复制成功，可直接在 QQ 等聊天窗口进行粘贴");
                    }
                }

            }

            else
            {
                System.Windows.Forms.MessageBox.Show("请选择图片格式的对象");
            }
        }

        #endregion 动图色块与选中元素导出为动图
    }
}

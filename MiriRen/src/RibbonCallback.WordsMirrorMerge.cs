using System;
using System.Collections.Generic;
using System.Linq;

using NetOffice.OfficeApi;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using WelteRo;
using WelteRo.Win;
using System.Windows.Forms;
using MiriRen.Core;
using System.Drawing;
using MiriRen.UI;
using System.IO;
using Ionic.Zip;
using System.Xml.Linq;
using MiriRen.DAL;
using System.Diagnostics;
using MiriRen.Models;
using System.Drawing.Imaging;

namespace MiriRen
{
    public partial class RibbonCallback
    {
        public void WordsHollowOut()
        {
            Selection sel = App.ActiveWindow.Selection;
            if(sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择一个文本框");
                return;
            }
            
            ShapeRange shapes = sel.ShapeRange;
            if(sel.HasChildShapeRange)
            {
                shapes = sel.ChildShapeRange;
            }
            
            List<Shape> list = new List<Shape>();
            foreach (Shape item in shapes)
            {
                if(item.Type == MsoShapeType.msoTextBox)
                {
                    list.Add(item);
                }
            }
            if(list.Count == 0)
            {
                MessageBox.Show("请选择文本框对象");
                return;
            }
            
            foreach (Shape item in list)
			{
                Slide sld = sel.SlideRange[1];
                // A rectangle with the text box's bounds, minus the text box, leaves the rectangle
                // with the text cut out of it.
                Shape shape = sld.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, item.Left, item.Top, item.Width, item.Height);
                shape.Line.Visible = MsoTriState.msoFalse;
                // Only a solid text fill has a single colour to copy. Otherwise the rectangle
                // keeps its default fill.
                if(item.TextFrame2.TextRange.Font.Fill.Type == MsoFillType.msoFillSolid)
                {
                    shape.Fill.ForeColor.RGB = item.TextFrame2.TextRange.Font.Fill.ForeColor.RGB;
                    shape.Fill.Transparency = item.TextFrame2.TextRange.Font.Fill.Transparency;
                }
                Shape result = shape.MergeShape(item, MsoMergeCmd.msoMergeSubtract);
                if(result != null)
                {
                    result.Select();
                }
			}
        }

        /// <summary>
        /// 文字矢量化
        /// </summary>
        public void WordsVector()
        {
            Selection sel = App.ActiveWindow.Selection;
            Slide sld = App.ActiveWindow.View.Slide as Slide;
            string lockString = "spLocks";
            if (sel.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择含有文本的对象");
                return; 
            }
            
            List<Shape> shapes = new List<Shape>();
            ShapeRange selected = sel.ShapeRange;
            if (sel.HasChildShapeRange)
            {
                selected = sel.ChildShapeRange;
            }
            foreach (Shape item in selected)
			{
                if(item.Type == MsoShapeType.msoTextBox)
                {
                    shapes.Add(item);
                }	
			}
           
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                Shape shape = shapes[i];
                // This stays 0, which is black in RGB, when the text fill is not solid, so the
                // pasted shapes are then filled black.
                int fillColor = 0;
                if (shape.TextFrame2.TextRange.Font.Fill.Type == MsoFillType.msoFillSolid)
                {
                    fillColor = shape.TextFrame2.TextRange.Font.Fill.ForeColor.RGB;
                }
                shape.TextFrame2.TextRange.Font.Line.ForeColor.RGB = 0; // 此前没有操作这部分，导致粘贴过来的文本，轮廓线的宽度不合适
                shape.TextFrame2.TextRange.Font.Line.Weight = .1f;
                shape.Copy();
                // Pasting the text box as an enhanced metafile gives a picture whose ungrouped
                // contents are separate drawing shapes. Text boxes later in the loop come first
                // here, so if ungrouping fails, the ones already converted stay converted.
                Shape metafile = sld.Shapes.PasteSpecial(NetOffice.PowerPointApi.Enums.PpPasteDataType.ppPasteEnhancedMetafile)[1];
                Shape shpParent = null;
                try
                {
                    shpParent= metafile.Ungroup()[1];
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("解组失败");
                    return;
                }
                
                shpParent.Left = shape.Left;
                shpParent.Top = shape.Top;
                // The aspect ratio is locked before Width is set so that the height follows. For
                // example, a 200×50 piece set to width 100 becomes 100×25.
                shpParent.LockAspectRatio = MsoTriState.msoTrue;
                shpParent.Width = shape.Width;
                List<Shape> outerGroupItems = new List<Shape>();
                // This walks from the last group item down because Delete shifts the later
                // indexes. Items whose name contains "AutoShape" are dropped, and the rest are
                // kept in reverse order.
                for (int j = shpParent.GroupItems.Count; j >= 1; j--)
                {
                    if(shpParent.GroupItems[j].Name.Contains("AutoShape"))
                    {
                        shpParent.GroupItems[j].Delete();
                    }
                    else
                    {
                        outerGroupItems.Add(shpParent.GroupItems[j]);
                    }
                }
                if(outerGroupItems.Count > 2)
                {
                    shpParent.Ungroup();
                }
                List<Shape> shapeList = new List<Shape>();
                // outerGroupItems was filled back to front, so walking it from the end handles the
                // pieces in their group order.
                for (int k = outerGroupItems.Count - 1; k >= 0; k--)
                {
                    Shape item = outerGroupItems[k];
                    Clipboard.Clear();
                    item.Copy();
                    // The GVML clipboard format holds a zip package of DrawingML parts, and the
                    // copied shape's drawing is the clipboard/drawings/drawing1.xml entry.
                    MemoryStream ms = Clipboard.GetData(PpXml.ShapeClipboardFormat) as MemoryStream;


                    var zip = ZipFile.Read(ms);
                    if (zip != null)
                    {
                        ZipEntry drawingEntry = zip[PpXml.ShapeFilename];
                        if (drawingEntry != null && !drawingEntry.IsDirectory)
                        {
                            MemoryStream ms3 = new MemoryStream();
                            drawingEntry.Extract(ms3);
                            // Extract leaves the stream at its end, so it must be rewound or
                            // XDocument.Load reads nothing. The same applies to ms2 before
                            // UpdateEntry.
                            ms3.Seek(0, SeekOrigin.Begin);
                            XDocument xml = XDocument.Load(ms3);
                            // Only the first element whose local name is spLocks is removed.
                            // DrawingML keeps shape locks there, so the re-pasted copy carries
                            // none of the locks the metafile piece had.
                            foreach (XElement locks in xml.Descendants().Where(s => s.Name.LocalName == lockString))
                            {
                                locks.Remove();
                                break;
                            }
                            MemoryStream ms2= new MemoryStream();
                            xml.Save(ms2);
                            
                         
                            ms2.Flush();
                            ms2.Seek(0, SeekOrigin.Begin);
                            zip.UpdateEntry(PpXml.ShapeFilename,ms2);

                            
                            MemoryStream ms4 = new MemoryStream();
                            
                            zip.Save(ms4);
                          
                            // The rebuilt package replaces the clipboard content, so the Paste
                            // below creates the shape from the edited XML rather than from the
                            // original copy.
                            Clipboard.SetData(PpXml.ShapeClipboardFormat, ms4);
                            ShapeRange range = sld.Shapes.Paste();
                            Shape pasted = range[1];
                            pasted.Left = item.Left;
                            pasted.Top = item.Top;
                            pasted.Fill.Visible = MsoTriState.msoTrue;
                            pasted.Fill.ForeColor.RGB = fillColor;
                            pasted.Line.Visible = MsoTriState.msoFalse;
                            shapeList.Add(pasted);
                        }
                    }
                    // Each metafile piece is deleted after its turn, even when the clipboard
                    // package had no drawing entry.
                    item.Delete();
                }
                for (int j = shapeList.Count - 1; j > 0; j--)
                {
                    shapeList[j].Delete();
                    shapeList.RemoveAt(j);
                    j--;
                }

                shapeList[0].Select();
                // Select with msoFalse adds to the current selection instead of replacing it, so
                // all kept shapes end up selected for Group below.
                for (int j = 1; j < shapeList.Count; j++)
				{
                    shapeList[j].Select(MsoTriState.msoFalse);
				}

                if(shapeList.Count > 2)
                {
                    // The pieces are grouped only to scale them together to the text width inside
                    // the margins, then ungrouped again. For example, width 300 with 7.2 margins
                    // on each side gives 285.6.
                    shpParent = App.ActiveWindow.Selection.ShapeRange.Group();
                    shpParent.Width = shape.Width - shape.TextFrame2.MarginLeft - shape.TextFrame2.MarginRight;
                    shpParent.Ungroup();
                }

                shape.Delete();
            }
        }

        public void DotGrid2()
        {
            FrmDotGridMultThread form = new FrmDotGridMultThread(App);
            form.Show(AppCache.NativeWindow);
        }

        public void DotGrid1()
        {
            FrmDotGridSingleThread form = new FrmDotGridSingleThread();
            form.Show(AppCache.NativeWindow);
        }

        /// <summary>
        /// 用线条描边
        /// </summary>
        public void GetOutLine()
        {
            Selection selection = App.ActiveWindow.Selection;
            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择矢量形状");
                return;
            }
            //选择图形
            ShapeRange range = selection.ShapeRange;
            if (selection.HasChildShapeRange)
            {
                range = selection.ChildShapeRange;
            }
            List<Shape> shapes = new List<Shape>();
            foreach (Shape item in range)
			{
                if((item.Type == MsoShapeType.msoAutoShape || item.Type == MsoShapeType.msoFreeform || item.Type == MsoShapeType.msoLine) && item.Line.Visible == MsoTriState.msoTrue && item.Line.Weight >= 0)
                { // 原始的轮廓线应该有宽度
                    shapes.Add(item);
                }
			}
            if(shapes.Count == 0)
            {
                MessageBox.Show("请选择矢量形状");
                return;
            }
            int N = 100;
            // This is 1/N, here 0.01, passed to the outline routine.
            float minLength = 1.0F / N;
            Slide sld = App.ActiveWindow.View.Slide as Slide;
            
            
            
            List<Shape> addedList = new List<Shape>();
            List<Shape> failed = new List<Shape>();
            List<Shape> tobeDel = new List<Shape>();
            for (int i = 0; i < shapes.Count; i++)
            {
                Shape originSh = shapes[i];
                try
                {
                    List<Shape> result = PpShapeLineSketch.ShapeOutline(originSh, minLength, sld);
                    if (result.Count > 0)
                    {
                        
                        addedList.AddRange(result);
                        if (CustomSettings.Default.DeleteAfterGetSketch)
                        {
                            tobeDel.Add(originSh);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure is rethrown, so one bad shape stops the loop and skips the
                    // deletion and selection below.
                    throw;
                    
                }
            }

            // Originals are deleted only after every shape has been traced, and only those that
            // produced at least one line.
            if (CustomSettings.Default.DeleteAfterGetSketch)
			{
                tobeDel.Delete();
			}

            addedList.Select2(MsoTriState.msoTrue);
        }

        public void LineOffset()
        {
            Selection selection = App.ActiveWindow.Selection;
            // Only the first selected shape is checked and used, and any others are ignored.
            if(selection.Type == PpSelectionType.ppSelectionShapes &&
                (selection.ShapeRange[1].Type == MsoShapeType.msoAutoShape||
                selection.ShapeRange[1].Type == MsoShapeType.msoFreeform))
            {
                Shape target = selection.ShapeRange[1];
                Shape shape = null;
                /////通过端点变换任意多边形为Polyline
                if(target.Type == MsoShapeType.msoFreeform)
                {
                    // The freeform is edited as a duplicate placed over the original, so the node
                    // change below never touches the selected shape.
                    shape = target.Duplicate()[1];
                    shape.Left = target.Left;
                    shape.Top = target.Top;
                    shape.Nodes.Insert(1, MsoSegmentType.msoSegmentLine, MsoEditingType.msoEditingCorner, 0, 0);
                    shape.Nodes.Delete(2);
                }
                else
                {
                    shape = target;
                }
                
                
                FrmOffsetLine frm = new FrmOffsetLine(App,shape);
                System.Windows.Forms.NativeWindow nw = NativeWindow.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
                
                if(frm.ShowDialog() == DialogResult.Cancel)
				{
                    // On Cancel, the marks the dialog recorded are removed from the slide.
                    if(frm.marks.Count > 0)
					{
                        frm.marks.Delete();
					}

                    frm.Close();
				}

                // A freeform's working copy is deleted whatever the dialog result; an autoshape
                // was used directly and stays.
                if (shape != target)
                {
                    shape.Delete();
                }
            }
            else
            {
                MessageBox.Show("请选择一个矢量图形");
            }
        }

        /// <summary>
        /// 镜像复制
        /// </summary>
        /// <param name="mirrorId"></param>
        public void MirrorCopy(int mirrorId)
        {
            Selection selec = App.ActiveWindow.Selection;
            if(selec.Type != PpSelectionType.ppSelectionShapes || selec.ShapeRange.Count < 2)
			{
                MessageBox.Show("至少选择两个对象，最后一个为镜像中心");
                return;
            }
            try
            {

                // The last selected shape is the mirror reference, and every shape selected before
                // it gets a mirrored copy.
                List<Shape> shapes = selec.ShapeRange.ToList(1, selec.ShapeRange.Count - 1);
                
                Shape mirror = selec.ShapeRange[selec.ShapeRange.Count];
                Slide sld = App.ActiveWindow.View.Slide as Slide;
                MirrorCopy(shapes, mirror, sld, mirrorId);
            }
            catch (Exception ex)
            {
                string msg = ex.Message + Environment.NewLine + ex.StackTrace;
                Logger.Instance.Error(msg);
            }
        }

        private void MirrorCopy(List<Shape> shapes,Shape mirror,Slide slide,int mirrorId)
        {
            foreach (Shape item in shapes)
            {
                Shape sh = item.Duplicate()[1];
                Shape shHorizontal = null;
                Shape shHoMirror = null;
                float oldCenterX = item.Left + item.Width / 2;
                float oldCenterY = item.Top + item.Height / 2;
                float oldRx = item.Left + item.Width;
                float oldBy = item.Top + item.Height;
                float mirrorCenterX = mirror.Left + mirror.Width / 2;
                float mirrorCenterY = mirror.Top + mirror.Height / 2;
                float middle = 0f;
                
                
                switch (mirrorId)
                {
                    case 0: // 中心
                        
                        // This is a point reflection: new centre = 2 × mirror centre − old centre.
                        // With mirror centre x 100 and a shape at left 40, width 40 (centre 60),
                        // the new centre is 140 and Left is 120.
                        sh.Left = mirrorCenterX * 2 - oldCenterX - sh.Width / 2;
                        sh.Top = mirrorCenterY * 2 - oldCenterY - sh.Height / 2;
                        sh.Rotation = item.Rotation + 180;
                        break;

                    case 1: // 垂直线 => 水平翻转
                        middle = mirror.Left + mirror.Width / 2;
                        // The copy's left edge is the old right edge reflected about the axis.
                        // With the axis at 100 and a shape spanning 40–60, Left is 140, so the
                        // copy spans 140–160.
                        float newX = middle + (middle - oldRx);

                        sh.Top = item.Top;
                        sh.Left = newX;
                        sh.Flip(MsoFlipCmd.msoFlipHorizontal);
                        break;

                    case 2: // 横向线 => 垂直翻转
                        middle = mirror.Top + mirror.Height / 2;
                        float newY = middle + (middle - oldBy);

                        sh.Top = newY;
                        sh.Left = item.Left;
                        sh.Flip(MsoFlipCmd.msoFlipVertical);
                        break;

                    case 3: // 自定义直线
                        // This check depends only on the axis, so it fails on the first shape,
                        // deletes that duplicate and returns before any copy stays.
                        if (mirror.Type != MsoShapeType.msoLine)
                        {
                            sh.Delete();
                            MessageBox.Show("自定义的镜像轴要求为直线");
                            return;
                        }
                        var tempPoints = mirror.GetMsoLinePoints();
                        var pMirror = YHMath.MirrorPoint(new PointF(oldCenterX, oldCenterY), new PointF(tempPoints[0, 0], tempPoints[0, 1]), new PointF(tempPoints[1, 0], tempPoints[1, 1]));
                        sh.Left = pMirror.X - sh.Width / 2;
                        sh.Top = pMirror.Y - sh.Height / 2;
                        sh.Flip(MsoFlipCmd.msoFlipHorizontal);

                        mirrorCenterX = (oldCenterX + pMirror.X) / 2;
                        mirrorCenterY = (oldCenterY + pMirror.Y) / 2;
                        double tempAngle = YHMath.Angle(tempPoints[0, 0], tempPoints[0, 1], tempPoints[1, 0], tempPoints[1, 1]);
                        double oldAngle = item.Rotation;
                        // After the horizontal flip, the rotation becomes 2 × (axis angle − 90) −
                        // old rotation, using the angle YHMath.Angle gives for the line's two end
                        // points.
                        double newAngle = (2 * (tempAngle - 90)) - oldAngle;
                        sh.Rotation = (float)newAngle;
                        break;
                    case 4:
                        middle = mirror.Left + mirror.Width / 2;
                        float newX2 = middle + (middle - oldRx);

                        sh.Top = item.Top;
                        sh.Left = newX2;
                        sh.Flip(MsoFlipCmd.msoFlipHorizontal);

                        
                        // Case 4 mirrors across both centre lines. sh is flipped left–right,
                        // shHorizontal is flipped top–bottom, and shHoMirror, a copy of sh flipped
                        // again, lands diagonally opposite.
                        shHorizontal = item.Duplicate()[1];
                        middle = mirror.Top + mirror.Height / 2;
                        float newY2 = middle + (middle - oldBy);

                        shHorizontal.Top = newY2;
                        shHorizontal.Left = item.Left;
                        shHorizontal.Flip(MsoFlipCmd.msoFlipVertical);

                        shHoMirror = sh.Duplicate()[1];
                        shHoMirror.Top = newY2;
                        shHoMirror.Left =sh.Left;
                        shHoMirror.Flip(MsoFlipCmd.msoFlipVertical);
                        break;

                }

                Shape lineAdded = null;
                Shape lineAdded2 = null;
                switch (mirrorId)
                {
                    case 0:
                        // The guide circle is centred on the mirror centre and passes through the
                        // item's top-left corner, not its centre. Offsets of 30 and 40 give radius
                        // 50 and diameter 100.
                        float r1 = mirrorCenterX - item.Left;
                        float r2 = mirrorCenterY - item.Top;
                        double rr = Math.Sqrt(r1 * r1 + r2 * r2);
                        
                        float d = (float)rr * 2;
                        lineAdded = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeOval, mirrorCenterX - (float)rr, mirrorCenterY - (float)rr, d, d);
                        lineAdded.Fill.Visible = MsoTriState.msoFalse;
                        break;

                    case 1:
                        lineAdded = slide.Shapes.AddLine(mirrorCenterX, item.Top, mirrorCenterX, item.Top + item.Height);
                        break;

                    case 2:
                        lineAdded = slide.Shapes.AddLine(item.Left, mirrorCenterY, item.Left + item.Width, mirrorCenterY);
                        break;

                    case 3:
                        break;
                    case 4:
                        float refTop = 0f, refBottom = 0f, refLeft=0f,refRight=0f;
                        // Each guide line spans from the original to its copy on that axis,
                        // whichever side the copy falls on.
                        if (item.Top < shHorizontal.Top)
                        {
                            refTop = item.Top;
                            refBottom = shHorizontal.Top + shHorizontal.Height;
                        }
                        else
                        {
                            refTop = shHorizontal.Top;
                            refBottom = item.Top+item.Height;
                        }
                        lineAdded = slide.Shapes.AddLine(mirrorCenterX, refTop, mirrorCenterX, refBottom);

                        if (item.Left < sh.Left)
                        {
                            refLeft = item.Left;
                            refRight = sh.Left + sh.Width;
                        }
                        else
                        {
                            refLeft = sh.Left;
                            refRight = item.Left+ item.Width;
                        }
                        lineAdded2 = slide.Shapes.AddLine(refLeft, mirrorCenterY, refRight, mirrorCenterY);
                        break;
                }
                if (lineAdded != null)
                {
                    lineAdded.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                    // Guide marks are dashed and recorded in AppCache.markList. Case 3 draws none.
                    AppCache.markList.Add(lineAdded);
                }
                if (lineAdded2 != null)
                {
                    lineAdded2.Line.DashStyle = MsoLineDashStyle.msoLineDash;
                    AppCache.markList.Add(lineAdded2);
                }
            }
        }
        
        
        public void BatchMerge(MsoMergeCmd mergeCmd)
        {
            int currentVersion = MyAssembly.PowerPointVersion();
            // Version 15 is PowerPoint 2013, the minimum the message below names.
            if(currentVersion < 15)
            {
                MessageBox.Show("此功能要求在 PowerPoint 2013 或 以上版本中使用");
                return;
            }

            Selection selec = App.ActiveWindow.Selection;
            if (selec.Type != PpSelectionType.ppSelectionShapes || selec.ShapeRange.Count < 2)
            {
                MessageBox.Show("请选择多个形状，前 N-1 个形状作为经典布尔运算中的第一个形状");
                return;
            }
            ShapeRange range = selec.ShapeRange;

            List<Shape> shapes = new List<Shape>();
            // The loop starts at 1 and stops before Count, so the last selected shape is never in
            // the list. Only autoshapes, freeforms and pictures are kept.
            for (int i = 1; i < range.Count; i++)
			{
                if(range[i].Type == MsoShapeType.msoAutoShape || range[i].Type == MsoShapeType.msoFreeform || range[i].Type == MsoShapeType.msoPicture)
                {
                    shapes.Add(range[i]);
                }
				
			}
            Shape shape = range[range.Count];
            // If the last selected shape is not one of the mergeable kinds, the last collected
            // shape takes its place as the common operand.
            if(shape.Type != MsoShapeType.msoFreeform && shape.Type != MsoShapeType.msoAutoShape && shape.Type!= MsoShapeType.msoPicture)
            {
                if (shapes.Count < 2)
                {
                    MessageBox.Show("请选择多个形状，前 N-1 个形状作为经典布尔运算中的第一个形状");
                    return;
                }
                shape = shapes[shapes.Count - 1];
                shapes.RemoveAt(shapes.Count - 1);
            }
            
            try
            {
                

                Merge(shapes, shape, mergeCmd);
                
                MessageBox.Show("完成");
            }
			catch (Exception ex)
			{

                MessageBox.Show(ex.Message + "\n\n\n" + ex.StackTrace);
			}
            
        }

        void Merge(List<Shape> shapes, Shape shape, MsoMergeCmd cmd)
        {
            for(int i = 0; i < shapes.Count; i++)
            {
                // The common shape is duplicated for every merge, so each merge gets an unchanged
                // operand and the common shape itself stays on the slide.
                Shape newShape = shape.Duplicate()[1];
                newShape.Left = shape.Left;
                newShape.Top = shape.Top;
                shapes[i].Select();
                newShape.Select(MsoTriState.msoFalse);
                // shapes[i] is selected first and passed as the primary shape, which decides the
                // order of operands for subtract; the duplicate is the second operand.
                App.ActiveWindow.Selection.ShapeRange.MergeShapes(cmd,shapes[i]); //核心在这里
            }
        }

        public void CutShapes(int rCount,int cCount)
        {
            Selection selection = App.ActiveWindow.Selection;
            Slide sld = App.ActiveWindow.View.Slide as Slide;

            if (selection.Type != PpSelectionType.ppSelectionShapes)
            {
                MessageBox.Show("请选择一张图片");
                return;
            }
            List<Shape> shapeList = new List<Shape>();
            foreach (Shape item in selection.ShapeRange)
            {
                shapeList.Add(item); 
            }
            if(shapeList.Count == 0)
            {
                MessageBox.Show("请选择要裁切的对象");
                return;
            }

            try
            {
                List<Shape> resultList = new List<Shape>();
                // Zero or negative counts are rejected before anything is cut, since they would
                // make the cell size infinite or negative.
                if(cCount <= 0 || rCount <= 0)
                {
                    MessageBox.Show("请输入非负整数");
                    return;
                }
                for (int i = 1; i <= shapeList.Count; i++)
                {
                    
                    Shape item = shapeList[i - 1];
                    // Anything other than a freeform, autoshape or text box goes to the cropping path,
                    // which uses PictureFormat.
                    if (item.Type != MsoShapeType.msoFreeform && item.Type != MsoShapeType.msoAutoShape && item.Type != MsoShapeType.msoTextBox)
                    {
                        resultList.AddRange(CutPicture(item, sld, rCount, cCount));
                    }
                    else
                    {
                        resultList.AddRange(CutVectorialShape(item, sld, rCount, cCount));
                    }
                }
                // Originals are deleted only after every piece exists. If a cut throws, nothing is
                // deleted.
                shapeList.ForEach(s => s.Delete());
                int count = resultList.Count;
                App.ActiveWindow.Selection.Unselect();
                resultList.Select2(MsoTriState.msoTrue);
            }
			catch (Exception ex)
			{
                MessageBox.Show("运行中出错:\n\n" + ex.Message + "\n\n\n" + ex.StackTrace);
			}
        }
        


        List<Shape> CutPicture(Shape shape,Slide sld,int rowsCount, int columnCount)
        {
            Shape item = shape.Duplicate()[1];
            item.Left = shape.Left;
            item.Top = shape.Top;
            shape.Select();
            item.Select(MsoTriState.msoFalse);
            Selection selection = App.ActiveWindow.Selection;
            // Aligning the two against each other (msoFalse, not against the slide) puts the copy
            // exactly on the original's left and top.
            selection.ShapeRange.Align(MsoAlignCmd.msoAlignLefts, MsoTriState.msoFalse);
            selection.ShapeRange.Align(MsoAlignCmd.msoAlignTops, MsoTriState.msoFalse);
            selection.Unselect();
            float cutWidth = item.Width;
            float cutHeight = item.Height;
            string preName = shape.Name;
            List<Shape> resultList = new List<Shape>();
            
            int pieceNumber = 0;
            for (int i = 1; i <= rowsCount; i++)
            {
                for (int j = 1; j <= columnCount; j++)
                {
                    pieceNumber++;
 
                    Shape temp = item.Duplicate()[1];

                    // Pieces are numbered row by row from 1. With 2 columns, row 2 column 1 is
                    // number 3.
                    temp.Name = $"{preName}_裁图{pieceNumber}";
                    temp.Left = item.Left;
                    temp.Top = item.Top;
                    // Crop amounts are in points of the current size. With width 300, 3 columns
                    // and column 2, cropLeft is 100 and cropRight is 300 − 200 = 100, leaving the
                    // middle third.
                    float cropLeft = cutWidth / columnCount * (j - 1);
                    float cropRight = cutWidth - cutWidth / columnCount * (j);
                    float cropTop = cutHeight / rowsCount * (i - 1);
                    float cropBottom = cutHeight - cutHeight / rowsCount * (i);
                    // Float rounding can make the last column or row a tiny negative amount, so it
                    // is clamped to 0.
                    if(cropRight <0)
                    {
                        cropRight = 0;
                    }
                    if(cropBottom < 0)
                    {
                        cropBottom = 0;
                    }
                    temp.PictureFormat.CropLeft = cropLeft;
                    temp.PictureFormat.CropRight = cropRight;
                    temp.PictureFormat.CropTop = cropTop;
                    temp.PictureFormat.CropBottom = cropBottom;
                    resultList.Add(temp);
                }

            }
            // Only the working copy is removed here; the caller deletes the original.
            item.Delete();
            return resultList;
        }

        List<Shape> CutVectorialShape(Shape shape, Slide slide, int rowsCount, int columnsCount)
		{
            List<Shape> shapes = new List<Shape>();
            if(shape.Type != MsoShapeType.msoAutoShape && shape.Type != MsoShapeType.msoFreeform
                && shape.Type != MsoShapeType.msoTextBox)
            {
                // Other shape types yield an empty list and are left uncut.
                return shapes;
            }

            float l = 0f, t = 0f;
            // These are the cell sizes. For example, width 200 with 4 columns gives 50-point
            // cells.
            float wStep = shape.Width / columnsCount;
            float hStep = shape.Height / rowsCount;
            for(int i = 0; i < rowsCount; i++)
            {
                for(int j = 0;j < columnsCount; j++)
                {
                    l = shape.Left + wStep * j;
                    t = shape.Top + hStep * i;
                    //没有这个判断时前后的shape将会出现位置不准的现象
                    //对布局没有旋转的shape不作处理
                    if (shape.Rotation == 0)
                    {
                    }
                    else
                    {
                        //求中心点，对中点位置和对齐位置应用旋转计算出位置处理重叠部分
                        float centerX = shape.Left + shape.Width / 2;
                        float centerY = shape.Top + shape.Height / 2;
                        float otherCenterX = l + wStep / 2;
                        float otherCenterY = t + hStep / 2;

                        double distance = YHMath.Distance(otherCenterX, otherCenterY, centerX, centerY);
                        // The cell centre keeps its distance from the shape centre while its angle
                        // is turned by the shape's Rotation. The cell's left and top are then
                        // taken from that turned centre.
                        var otherAngle = YHMath.Degree(otherCenterX - centerX, otherCenterY - centerY);
                        var realAngle = otherAngle + shape.Rotation;
                        PointF result = YHMath.GetPoint(centerX, centerY, realAngle, distance);
                        l = result.X - wStep / 2;
                        t = result.Y - hStep / 2;
                    }

                    // Each cell intersects its own duplicate of the shape, so the original is
                    // never an operand.
                    var temp = shape.Duplicate()[1];
                    temp.Left = shape.Left;
                    temp.Top = shape.Top;

                    //创建矩形
                    var itemRec = slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, l, t, wStep, hStep);
                    itemRec.Line.Visible = MsoTriState.msoFalse;
                    itemRec.Rotation = shape.Rotation;
                    ///核心
                    try
                    {
                        // A failed intersection is swallowed, and that cell is simply absent from
                        // the result.
                        Shape itemFinal = PpExtensions.MergeShapesEx(new List<Shape> { temp, itemRec }, MsoMergeCmd.msoMergeIntersect);
                        if (itemFinal != null)
                        {
                            shapes.Add(itemFinal);
                            itemFinal.Select();
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return shapes;
        }
		#region 导入SVG
		public void ImportSVG()
		{
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = "SVG文件|*.svg";
            openDialog.Title = "请选择一个SVG文件";
            if(openDialog.ShowDialog() == DialogResult.OK)
			{
                Slide sld = App.ActiveWindow.View.Slide as Slide;
                float pptWidth = App.ActivePresentation.PageSetup.SlideWidth;
                float pptHeight = App.ActivePresentation.PageSetup.SlideHeight;
                string file = openDialog.FileName;
                // XDocument.Load throws on malformed XML, and nothing here catches it.
                XDocument doc = XDocument.Load(file);
                GetShapesFromXDocument(sld, doc);
			}
		}
		#endregion

	}
}

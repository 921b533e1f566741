/*
 * Runs a PowerPoint COM add-in on NetOffice: the attributes on the class register it for loading
 * at PowerPoint startup, and its ribbon is defined in RibbonUI.xml. When Office loads the ribbon,
 * CustomUI_OnLoad stores the ribbon, the PowerPoint application and the UI dispatcher in static
 * fields, creates the RibbonCallback that most click handlers forward to, starts font loading and
 * an optional update check in the background, and hooks selection-change events. Click handlers
 * switch on control.Id and pass the work to RibbonCallback, AnimationCallback, FileCallback or a
 * form. The get* callbacks supply labels, images, visibility and combo box contents, and
 * InvalidateControl makes Office ask for them again. On disconnection the add-in may start an
 * external updater, and it logs the user out.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Win32;
using MiriRen.Callback;
using MiriRen.Core;
using MiriRen.Core.UI;
using MiriRen.Core.WebServices;
using MiriRen.DAL;
using MiriRen.UI;
using Ionic.Zip;
using NetOffice;
using NetOffice.Tools;
using NetOffice.OfficeApi.Enums;
using NetOffice.OfficeApi.Tools;
using NetOffice.OfficeApi.Tools.Contribution;
using NetOffice.OfficeApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.PowerPointApi;
using WelteRo;
using Application = NetOffice.PowerPointApi.Application;

namespace MiriRen
{
    /// <summary>
    /// Registration attributes: the add-in is written under the local machine hive with a fixed COM
    /// class id and ProgId, it is set to load at PowerPoint startup, and its ribbon markup is named
    /// RibbonUI.xml. Codebase and Timestamp are further NetOffice registration options.
    /// </summary>
    [RegistryLocation(RegistrySaveLocation.LocalMachine)]
    [Guid("A8589603-587D-4887-9DE6-19F03C53304A"), ProgId("symerix.MiriRen")]
    [COMAddin("MiriRen", "MiriRen using NetOffice", LoadBehavior.LoadAtStartup)]
    [CustomUI("RibbonUI.xml", true)]
    [Codebase, Timestamp]
    public class Addin : NetOffice.PowerPointApi.Tools.COMAddin
    {
        #region Fields
        /// <summary>
        /// Created in CustomUI_OnLoad from the PowerPoint application, so every layer, alignment,
        /// node, line, shape and SVG handler below depends on the ribbon having loaded first.
        /// </summary>
        private RibbonCallback ribbonCallback = null;   //访问Ribbon控件的回调类
        /// <summary>
        /// Assigned in CustomUI_OnLoad. Calling InvalidateControl on it makes Office call the
        /// getLabel, getVisible and getText callbacks of that control again, which is how settings,
        /// sign-in and selection changes reach the ribbon.
        /// </summary>
        public static NetOffice.OfficeApi.Native.IRibbonUI ribbon = null;          //标签面板
        /// <summary>
        /// Filled from the running PowerPoint instance at ribbon load. It is static, so handlers
        /// and lambdas here can reach it without an Addin instance.
        /// </summary>
        public static Application app = null;           //powerpoint程序
        /// <summary>
        /// Holds the dispatcher of the thread that ran CustomUI_OnLoad, so work started on
        /// background threads can be marshalled back onto that thread.
        /// </summary>
        public static Dispatcher addinDispacther = null;//主线程进程
        /// <summary>
        /// The same assembly is also handed to AppData.MainAssembly during ribbon load.
        /// </summary>
        public static Assembly addinAssembly = null;    //此程序集相关信息
        public static bool ShowingForm_AnimationTime = false;   //控制窗口不能再次打开
        #endregion
        /// <summary>
        /// 程序开启运行的第一个方法（在任何其他方法之前）
        /// </summary>
        public Addin()
        {
            // Must run before any WinForms control is created, so that the dialogs opened by the
            // handlers below draw with themed visual styles.
            System.Windows.Forms.Application.EnableVisualStyles();

            // The lifecycle handlers are attached in the constructor so they are in place before
            // the base class raises startup and disconnection.
            base.OnStartupComplete += new OnStartupCompleteEventHandler(Addin_OnStartupComplete);
            base.OnDisconnection += new OnDisconnectionEventHandler(Addin_OnDisconnection);
        }

        /// <summary>
        /// 启动完成后输出PowerPoint版本
        /// </summary>
        /// <param name="custom"></param>
        void Addin_OnStartupComplete(ref Array custom)
        {
            // Writes to standard output only. It uses the wrapped host application from the base
            // class rather than the static app field, which may not be set yet at this point.
            Console.WriteLine("Addin started in PowerPoint Version {0}", base.Application.Version);
        }

        /// <summary>
        /// 插件被Office关闭前运行的方法
        /// </summary>
        /// <param name="RemoveMode"></param>
        /// <param name="custom"></param>
        void Addin_OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom)
        {
            // Hands over to the updater only when the update service reports Ready and the
            // downloaded package file actually exists on disk. In every other case this step does
            // nothing.
            if (UpdateService.Instance.State == UpdateService.UpdateState.Ready
                && File.Exists(UpdateService.ZipFilename))
            {
                // The updater executable is looked up in the add-in folder. If it is missing, no
                // process is started and the downloaded package is left in place.
                string file = Path.Combine(LPath.AppFolder, "MiriRen.Update.exe");
                if (File.Exists(file))
                {
                    // Passes three space-separated arguments in a fixed order: user id, current
                    // version, latest version. For example, uid 42 upgrading from 1.2 to 1.3 gives
                    // "42 1.2 1.3". The updater runs with a hidden window.
                    ProcessStartInfo info = new ProcessStartInfo()
                    {
                        FileName = file,
                        Arguments = string.Format("{0} {1} {2}", ApiService.Instance.User.Uid, UpdateService.Instance.CurrentVersion, UpdateService.Instance.LastestVersion),
                        WindowStyle = ProcessWindowStyle.Hidden,
                    };
                    Process.Start(info);
                }
            }
            // Runs on every disconnection, whether or not the updater was started.
            ApiService.Instance.LogoutUser();
        }

        /// <summary>
        /// 指定的压缩包的内容复制到备份文件夹
        /// </summary>
        /// <param name="zipfile"></param>
        void Backup(ZipFile zipfile)
        {
            string backupFolder = Path.Combine(LPath.AppFolder, "update", UpdateService.Instance.CurrentVersion);
            if (!Directory.Exists(backupFolder))
            {
                Directory.CreateDirectory(backupFolder);
            }
            foreach (ZipEntry entry in zipfile.Entries)
            {
                if (!entry.IsDirectory)
                {
                    string file = Path.Combine(LPath.AppFolder, entry.FileName);
                    string copyTo = Path.Combine(backupFolder, entry.FileName);
                    if (File.Exists(file))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(copyTo));
                        File.Copy(file, copyTo, true);
                    }
                }
            }
        }

        /// <summary>
        /// 错误回调
        /// </summary>
        /// <param name="methodKind"></param>
        /// <param name="exception"></param>
        protected override void OnError(ErrorMethodKind methodKind, Exception exception)
        {
            // Override that the NetOffice COMAddin base calls with an exception from one of its
            // entry points. It shows an error dialog whose caption names the failing method kind.
            base.Utils.Dialog.ShowError(exception, "An error occurend in " + methodKind.ToString());
        }

        /// <summary>
        /// 错误回调
        /// </summary>
        /// <param name="methodKind"></param>
        /// <param name="exception"></param>
        [RegisterErrorHandler]
        public static void RegisterErrorHandler(RegisterErrorMethodKind methodKind, Exception exception)
        {
            // Static and marked with RegisterErrorHandler so that errors during COM registration
            // or unregistration can be reported even though no Addin instance exists then.
            DialogUtils.ShowRegisterError("MiriRen", methodKind, exception);
        }

        #region Ribbon callbacks

        #region tools

        /// <summary>
        /// The Win32 virtual-key code of the Ctrl key. ClickUser passes it to GetKeyState.
        /// </summary>
        const int VK_CONTROL = 0x11;

        /// <summary>
        /// Win32 GetKeyState returns a short whose high bit is set while the key is down. ClickUser
        /// tests that bit.
        /// </summary>
        [DllImport("USER32.dll")]
        static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Combines every shape in the current selection into one shape, using the first shape of
        /// the range as the primary. ShapeRange indexing is one-based.
        /// </summary>
        public void TEST(IRibbonControl control)
        {
            
            Selection sel = app.ActiveWindow.Selection;
            ShapeRange shapeRange = sel.ShapeRange;
            shapeRange.MergeShapes(MsoMergeCmd.msoMergeCombine, shapeRange[1]);
        }

        /// <summary>
        /// Shows the form without blocking, owned by the PowerPoint window. When the form closes,
        /// PowerPoint is activated and made visible again so focus returns to the document.
        /// </summary>
        public void TestRoundTool2(IRibbonControl control)
        {
            FrmRoundCornerTool2 form = new FrmRoundCornerTool2();
            form.FormClosing += (sender, e) =>
            {
                app.Activate();
                app.Visible = MsoTriState.msoTrue;
            };
            form.Show(AppCache.NativeWindow);
        }
        #endregion

        #region 设置
        public void BtnAddinInfo_Click(IRibbonControl control)
        {
            // Opens the same about form as BtnDonate_Click, in its About state. ShowDialog blocks
            // until the user closes it.
            FrmAddinAbout form = new FrmAddinAbout(MiriRen.Core.UI.FrmAddinAbout.State.About);
            form.ShowDialog();
        }

        public void BtnCheckUpdate_Click(IRibbonControl control)
        {
            FrmAddinUpdate form = new FrmAddinUpdate();
            form.ShowDialog();
        }

        public void BtnCustomSettings_Click(IRibbonControl control)
        {
            // Passes ConfigSaveCallback to the form so the ribbon labels and tab visibility can be
            // refreshed after settings are saved.
            FrmAddinConfig form = new FrmAddinConfig(ConfigSaveCallback);
            form.ShowDialog();
        }

        public void BtnDonate_Click(IRibbonControl control)
        {
            FrmAddinAbout form = new FrmAddinAbout(Core.UI.FrmAddinAbout.State.Donation);
            form.ShowDialog();
        }

        public void BtnWebSite_Click(IRibbonControl control)
        {
            // Opens the server root address through the shell, which uses the default handler for
            // that address.
            Process.Start(Core.WebServices.Urls.ServerRoot);
        }

        public void BtnAddinFolder_Click(IRibbonControl control)
        {
            // Starts Explorer with the add-in folder as its argument, so that folder opens in a
            // new window.
            Process.Start("explorer.exe", LPath.AppFolder);
        }
        public void BtnSinaWeibo_Click(IRibbonControl control)
        {
            Process.Start("http://weibo.com/u/1234567890");
        }

        public void BtnQQMe_Click(IRibbonControl control)
        {
            Process.Start("tencent://message/?uin=123456789");
        }

        #endregion

        #region 自定义设置的回调


        /// <summary>
        /// Invalidating these four controls makes Office call GetControlLabel and GetControlVisible
        /// again. The labels built from AlignDivideCount and SplitLineEqualityCount, and the
        /// visibility of YhSubTab, then show the settings that were just saved.
        /// </summary>
        void ConfigSaveCallback()
        {
            ribbon.InvalidateControl("YhSubTab");
            ribbon.InvalidateControl("btnAlignLeftDivided");
            ribbon.InvalidateControl("btnAlignTopDivided");
            ribbon.InvalidateControl("btnSplitCurveEquality");
        }
        #endregion

        #region 文件
        public void BtnFile_Click(IRibbonControl control)
        {
            // Dispatches on the ribbon id. Any id not listed falls through and does nothing.
            switch (control.Id)
            {
                case "btnConvertToWord":
                    // Export2Word receives the application object and is shown modally, owned by
                    // the PowerPoint window.
                    Export2Word frm = new Export2Word(app);
                    frm.ShowDialog(AppCache.NativeWindow);
                    break;
                case "btnConvertToPpt":
                    FileCallback.Instance.BySelection();
                    break;
                case "btnConvertToPptImage":
                    FileCallback.Instance.CreateImage();
                    break;
                case "btnConvertToGif":
                    FileCallback.Instance.GifFromSelection();
                    break;
                case "btnCopyGif":
                    FileCallback.Instance.CopyGif();
                    break;
            }
        }
        #endregion

        #region 字体
        /// <summary>
        /// 设置所选形状的文本的字体
        /// </summary>
        /// <param name="control"></param>
        public void SetFont(IRibbonControl control, string text)
        {
            // A null or empty font name is ignored. Otherwise the name is applied according to the
            // selection type: to whole slides, to selected shapes, or to selected text.
            if (!string.IsNullOrEmpty(text))
            {
                Selection sel = app.ActiveWindow.Selection;
                switch (sel.Type)
                {
                    case PpSelectionType.ppSelectionNone:
                        break;
                    // With slides selected, every shape on every selected slide that reports a
                    // text frame gets the font. Shapes without a text frame are skipped.
                    case PpSelectionType.ppSelectionSlides:
                        foreach (Slide slide in sel.SlideRange)
                        {
                            foreach (Shape shape in slide.Shapes)
                            {
                                if (shape.HasTextFrame == MsoTriState.msoTrue)
                                {
                                    // All five name properties are set, not just Name, so the
                                    // Latin, ASCII, complex-script, East Asian and other character
                                    // sets all switch to the chosen font.
                                    shape.TextFrame.TextRange.Font.Name = text;
                                    shape.TextFrame.TextRange.Font.NameAscii = text;
                                    shape.TextFrame.TextRange.Font.NameComplexScript = text;
                                    shape.TextFrame.TextRange.Font.NameFarEast = text;
                                    shape.TextFrame.TextRange.Font.NameOther = text;
                                }
                            }
                        }
                        break;
                    case PpSelectionType.ppSelectionShapes:
                        foreach (Shape item in sel.ShapeRange)
                        {
                            if (item.HasTextFrame == MsoTriState.msoTrue)
                            {
                                item.TextFrame.TextRange.Font.Name = text;
                                item.TextFrame.TextRange.Font.NameAscii = text;
                                item.TextFrame.TextRange.Font.NameComplexScript = text;
                                item.TextFrame.TextRange.Font.NameFarEast = text;
                                item.TextFrame.TextRange.Font.NameOther = text;
                            }
                        }
                        break;
                    // A text selection changes only the selected characters, not the whole text
                    // box.
                    case PpSelectionType.ppSelectionText:
                        sel.TextRange.Font.Name = text;
                        sel.TextRange.Font.NameAscii = text;
                        sel.TextRange.Font.NameComplexScript = text;
                        sel.TextRange.Font.NameFarEast = text;
                        sel.TextRange.Font.NameOther = text;
                        break;
                    default:
                        break;
                }
            }
        }

        public void BtnFont2Vector_Click(IRibbonControl control)
        {
            // Shown without blocking and owned by the PowerPoint window. PowerPoint is activated
            // again when the form closes.
            ConvertShapeWithCertainFont2Vector form = new ConvertShapeWithCertainFont2Vector(app);
            form.FormClosing += (sender, e) =>
            {
                app.Activate();
            };
            form.Show(AppCache.NativeWindow);
        }

        public void BtnExportFonts_Click(IRibbonControl control)
        {
            FrmFontsExport form = new FrmFontsExport();
            form.ShowDialog();
        }

        public void BtnFontSetting_Click(IRibbonControl control)
        {
            FrmFontsFavourite form = new FrmFontsFavourite();
            form.ShowDialog();
        }
        #endregion

        #region 图层
        /// <summary>
        /// 图层操作
        /// </summary>
        /// <param name="control"></param>
        public void BtnLayouts_Click(IRibbonControl control)
        {
            // Layer commands all go to ribbonCallback. Unknown ids hit the default case and do
            // nothing.
            switch (control.Id)
            {
                case "btnBlankLayout":
                    ribbonCallback.UseBlankLayout();
                    break;
                case "btnMoveToLayout":
                    ribbonCallback.MoveShape2Layout();
                    break;
                case "btnConvertPlaceholder":
                    ribbonCallback.ConvertPlaceholder();
                    break;
                case "btnOrderShapeBySelection":
                    ribbonCallback.ChangeLayersOrderBySelection();
                    break;
                case "btnOrderByName":
                    ribbonCallback.ChangeLayersOrderByShapeName();
                    break;
                case "btnReverseAllLayers":
                    ribbonCallback.ReverseLayersOrder();
                    break;
                case "btnReverseSelection":
                    ribbonCallback.ReverseSelectionOrder();
                    break;
                case "btnSelectLayersBetween":
                    ribbonCallback.SelectLayersBetweenSelection();
                    break;
                case "btnSelectShapeRegion":
                    ribbonCallback.SelectShapesByRegion();
                    break;
                case "btnDeleteOuterShape":
                    ribbonCallback.DeleteOuterShapes();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 位置

        public void Align_Click(IRibbonControl control)
        {
            // One callback serves several alignment buttons. The control id is passed through, so
            // RibbonCallback decides the alignment from it.
            ribbonCallback.AlignBySelection(control.Id);
        }

        public void BtnAlignLeftRight_Click(IRibbonControl control)
        {
            ribbonCallback.AlignLeftRight();
        }

        public void BtnAlignLeftDivided_Click(IRibbonControl control)
        {
            ribbonCallback.AlignLeftRightDivid();
        }

        public void BtnAlignTopBottom_Click(IRibbonControl control)
        {
            ribbonCallback.AlignTopBottom();
        }

        public void BtnAlignTopDivided_Click(IRibbonControl control)
        {
            ribbonCallback.AlignTopBottomDivid();
        }

        public void BtnAlongShapes_Click(IRibbonControl control)
        {
            // Distribution commands dispatched by id to the shared RibbonCallback instance.
            switch (control.Id)
            {
                case "btnAlongLineAutoRotate":
                    ribbonCallback.DistributeUniformlyAutoRatation();
                    break;
                case "btnAlongLineStayRotate":
                    ribbonCallback.DistributeUniformlyStayRotation();
                    break;
                case "btnAlongLineLefttop":
                    ribbonCallback.DistributeUniformlyLeftTop();
                    break;
                case "btnAlongShapesIncreasingSteps":
                    ribbonCallback.DistributeIncreasingSteps();
                    break;
                case "btnAlongByNodes":
                    ribbonCallback.AlongByNodes();
                    break;
                case "btnInnerDistribution":
                    ribbonCallback.InnerDistribution();
                    break;
                case "btnRemoveOverShapes":
                    ribbonCallback.RemoveOverShapes();
                    break;
                case "btnConnectShapes":
                    ribbonCallback.MoveShapeByStartEnd();
                    break;
                case "btnNoise":
                    ribbonCallback.NoisePosition();
                    break;
                default:
                    break;
            }
        }

        public void BtnCircularArray_Click(IRibbonControl control)
        {
            ribbonCallback.CircularArray();
        }

        public void BtnShapeTween_Click(IRibbonControl control)
        {
            ribbonCallback.ShapeTween();
        }
        #endregion

        #region 节点
        public void BtnNodes_Click(IRibbonControl control)
        {
            // Node editing commands. Each id maps to exactly one RibbonCallback method.
            switch (control.Id)
            {
                case "btnShapeNodeAndMark":
                    ribbonCallback.ShowShapeNodesInfo();
                    break;
                case "btnChangeStartNode":
                    ribbonCallback.ResetFirstNode();
                    break;
                case "btnReverseNodes":
                    ribbonCallback.ReverseNodesOrder();
                    break;
                case "btnUniformLinenode":
                    ribbonCallback.UniformSegmentLineNodes();
                    break;
                case "btnNodeSkewing":
                    ribbonCallback.NodesSkewing();
                    break;
                case "btnNodesDouble":
                    ribbonCallback.NodesCountDouble();
                    break;
                case "btnAddShapeNode":
                    ribbonCallback.AddShapeNode();
                    break;
                case "btnFastDeleteNodes":
                    ribbonCallback.FastDeleteNodes();
                    break;
                case "btnDeleteFirstNode":
                    ribbonCallback.DeleteFirstNode();
                    break;
                case "btnDeleteShapeNodes":
                    ribbonCallback.DeleteShapeNodes();
                    break;
                case "btnDeleteLastNode":
                    ribbonCallback.DeleteLastNode();
                    break;
                case "btnDeleteShapeNodesCount":
                    ribbonCallback.DeleteShapeNodesCount();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 线条
        public void BtnLines_Click(IRibbonControl control)
        {
            // Line commands. The label of btnSplitCurveEquality depends on settings and is
            // refreshed by ConfigSaveCallback.
            switch (control.Id)
            {
                case "btnLineLength":
                    ribbonCallback.GetLinesLength();
                    break;
                case "btnBreakLinesByNodes":
                    ribbonCallback.BreakLinesByNodes();
                    break;
                case "btnBreakLinesByComplex":
                    ribbonCallback.BreakLinesByComplex();
                    break;
                case "btnSplitCurveEquality":
                    ribbonCallback.SplitCurveEquality();
                    break;
                case "btnConnectShapesLines":
                    ribbonCallback.ConnectShapesLines();
                    break;
                case "btnCombineShapesLines":
                    ribbonCallback.CombineShapesLines();
                    break;
                case "btnSmoothLines":
                    ribbonCallback.SmoothLines();
                    break;
                case "btnStretchLines":
                    ribbonCallback.StretchLines();
                    break;
                case "btnCloseLines":
                    ribbonCallback.CloseLines();
                    break;
                case "btnOpenLines":
                    ribbonCallback.OpenLines();
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region 形状
        public void BtnAddShapes_Click(IRibbonControl control)
        {
            // Shape creation commands, dispatched by id to RibbonCallback.
            switch (control.Id)
            {
                case "btnAddRegularPolygon":
                    ribbonCallback.AddRegularPolygon();
                    break;
                case "btnAddLuoxuanxian":
                    ribbonCallback.AddLuoxuanxian();
                    break;
                case "btnDrawOvalr":
                    ribbonCallback.DrawOvalr();
                    break;
                case "btnDrawOvald":
                    ribbonCallback.DrawOvald();
                    break;
                case "btnDrawOval3p":
                    ribbonCallback.DrawOval3p();
                    break;
                case "btnAddCenterCircle":
                    ribbonCallback.AddCenterCircle();
                    break;
                case "btnAddConnectedLine":
                    ribbonCallback.AddConnectedLine();
                    break;
                case "btnCreatShapeByCenters":
                    ribbonCallback.CreatShapeByCenters();
                    break;
                case "btnCreatLinesBetweenShapes":
                    ribbonCallback.CreateLinesBetweenShapes();
                    break;
                default:
                    break;
            }
        }

        public void BtnEditShape_Click(IRibbonControl control)
        {
            // Shape editing commands. The two dot-grid ids go to separate methods, DotGrid1 and
            // DotGrid2.
            switch (control.Id)
            {
                case "btnRoundCornerTool":
                    ribbonCallback.RoundCornerTool();
                    break;
                case "btnSuperGradient":
                    ribbonCallback.ShowSuperGradient();
                    break;
                case "btnCrossPoint":
                    ribbonCallback.CalculateCrossPoints();
                    break;
                case "btnLowPoly":
                    ribbonCallback.CreatLowPoly();
                    break;
                case "btnSplitWords":
                    ribbonCallback.SplitWords();
                    break;
                case "btnWordsVector":
                    ribbonCallback.WordsVector();
                    break;
                case "btnWordsHollowOut":
                    ribbonCallback.WordsHollowOut();
                    break;
                case "btnDotGridSingleThread":
                    ribbonCallback.DotGrid1();
                    break;
                case "btnDotGridMultThread":
                    ribbonCallback.DotGrid2();
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region svg
        /*自定义菜单*/
        public void BtnOther_Click(IRibbonControl control)
        {
            {
                int rows, columns;
                // Mixes SVG, outline, mirror, boolean merge and cut commands under one callback.
                switch (control.Id)
                {
                    case "btnImportSVG":
                        ribbonCallback.ImportSVG();
                        break;
                    case "btnConvert2Svg":
                        ribbonCallback.Convert2Svg();
                        break;
                    case "btnExportSVG":
                        ribbonCallback.ExportSVG();
                        break;
                    case "btnEnditableSvg":
                        ribbonCallback.EditableSvg();
                        break;
                    case "btnLineExpand":
                        ribbonCallback.GetOutLine();
                        break;
                    case "btnLineOffset":
                        ribbonCallback.LineOffset();
                        break;
                    case "btnMirrorLeftRight":
                        // All mirror buttons call the same MirrorCopy method with a distinct
                        // integer. The values do not follow button order: the custom button passes
                        // 3 and the four-way button passes 4.
                        ribbonCallback.MirrorCopy(1);
                        break;
                    case "btnMirrorUpDown":
                        ribbonCallback.MirrorCopy(2);
                        break;
                    case "btnMirrorFour":
                        ribbonCallback.MirrorCopy(4);
                        break;
                    case "btnMirrorCustom":
                        ribbonCallback.MirrorCopy(3);
                        break;
                    case "btnMirrorCenter":
                        ribbonCallback.MirrorCopy(0);
                        break;
                    case "btnIntersect":
                        // Intersect and subtract are forwarded with Office's own merge command
                        // values to a single batch method.
                        ribbonCallback.BatchMerge(MsoMergeCmd.msoMergeIntersect);
                        break;
                    case "btnSubstract":
                        ribbonCallback.BatchMerge(MsoMergeCmd.msoMergeSubtract);
                        break;
                    case "btnCutShape":
                        // Rows and columns are read from the settings that onTextChanged updates
                        // as the user types in the two combo boxes. Save then writes those typed
                        // values to disk, because onTextChanged does not save them itself.
                        rows = CustomSettings.Default.CutShapeRowsCount;
                        columns = CustomSettings.Default.CutShapeColumnsCount;
                        ribbonCallback.CutShapes(rows, columns);
                        CustomSettings.Default.Save();
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 动画
        public void BtnAnimation_Click(IRibbonControl control)
        {
            // Animation commands go to the AnimationCallback singleton instead of ribbonCallback.
            // There is no default case, so unknown ids do nothing.
            switch (control.Id)
            {
                case "btnAnimationTime":
                    AnimationCallback.Instance.AnimationTime();
                    break;
                case "btnGroupAnimation":
                    AnimationCallback.Instance.GroupAnimation();
                    break;
                case "btnStepInWithRotation":
                    AnimationCallback.Instance.Shape2PathAnimationWithRotation();
                    break;
                case "btnStepInBySegment":
                    AnimationCallback.Instance.StepInBySegment();
                    break;
                case "btnStepOutBySegment":
                    AnimationCallback.Instance.StepOutBySegment();
                    break;
                case "btnRandomInBySegment":
                    AnimationCallback.Instance.RandomInBySegment();
                    break;
                case "btnRandomOutBySegment":
                    AnimationCallback.Instance.RandomOutBySegment();
                    break;
                case "btnFlyInFrom360":
                    AnimationCallback.Instance.FlyFromAllAround();
                    break;
                case "btnLastFrame":
                    AnimationCallback.Instance.ShowLastFrame();
                    break;
                case "btnQueenAnimation":
                    AnimationCallback.Instance.TweenAnimation();
                    break;
                case "btnFrameAnimation":
                    AnimationCallback.Instance.FrameAnimation();
                    break;
                case "btnShowFunctionAnimationPath":
                    AnimationCallback.Instance.ShowFormulaPath();
                    break;
            }
        }
        #endregion



        /// <summary>
        /// Text that does not parse as an int leaves the setting unchanged: "6" sets 6, "abc" keeps
        /// the previous value. Zero and negative numbers are accepted as parsed. Nothing is saved
        /// here; the cut command saves.
        /// </summary>
        public void onTextChanged(IRibbonControl control, string text)
        {
            switch (control.Id)
            {
                case "cmbRows":
                    int rows = 0;
                    if (int.TryParse(text, out rows))
                    {
                        CustomSettings.Default.CutShapeRowsCount = rows;
                    }
                    break;
                case "cmbColumns":
                    int columns = 0;
                    if (int.TryParse(text, out columns))
                    {
                        CustomSettings.Default.CutShapeColumnsCount = columns;
                    }
                    break;
                default:
                    break;
            }
        }

        public void ClickUser(IRibbonControl control)
        {
            // The short result is sign-extended to int before the mask, and 1 << 15 is 0x8000.
            // While Ctrl is down the result is negative, for example 0xFF80, and masking gives
            // 0x8000, which is non-zero. A click without Ctrl leaves ClickedUser unchanged.
            if ((GetKeyState(VK_CONTROL) & (1 << 15)) != 0)
            {
                AppCache.ClickedUser = !AppCache.ClickedUser;
            }
        }

        /// <summary>
        /// 默认工作 By Ribbon XML
        /// </summary>
        /// <param name="ribbonUI"></param>
        public override void CustomUI_OnLoad(NetOffice.OfficeApi.Native.IRibbonUI ribbonUI)
        {
            // Office calls this once when it loads the ribbon. The order matters: ribbon,
            // assembly, app and dispatcher are stored before RibbonCallback is created from app
            // and before events are hooked. These steps sit outside the try, so an exception here
            // is not logged by the catch below.
            ribbon = ribbonUI;
            addinAssembly = Assembly.GetAssembly(typeof(Addin));
            AppData.MainAssembly = addinAssembly;
            app = NetOffice.PowerPointApi.Application.GetActiveInstance(false);
            // CurrentDispatcher returns the dispatcher of the calling thread, which is the thread
            // Office uses for ribbon callbacks, creating one if needed.
            addinDispacther = Dispatcher.CurrentDispatcher;
            ribbonCallback = RibbonCallback.CreateInstance(app);
            // After a sign-in, btnUser is invalidated so GetControlLabel is asked again and shows
            // the user id instead of the login text.
            ApiService.Instance.SigninCallback += () =>
            {
                ribbon.InvalidateControl("btnUser");
            };

            // Failures while starting background work or hooking events are logged, not rethrown,
            // so the ribbon still comes up.
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                //新线程 获取字体(最耗时间的操作移动到新线程)
                new Func<FontUtility>(FontUtility.CreateInstance).BeginInvoke(null, null);

                //异步检测是否有新版本
                if (CustomSettings.Default.AllowInternet && CustomSettings.Default.AutoUpdateAddin)
                {
                    // The update check runs only when both internet access and automatic update
                    // are enabled. Like the font load, it is started with delegate BeginInvoke and
                    // its result is not collected.
                    new Action(UpdateService.Instance.DetectNewVersion).BeginInvoke(null, null);
                }

                //绑定选区改变时获取选择的形状，这可被用于线条节点处理
                app.WindowSelectionChangeEvent += App_RecordSelectionHistory;
                // Two handlers run on every window selection change: the first records selection
                // history and the second refreshes the font combo box.
                app.WindowSelectionChangeEvent += App_AfterSelectedShowFont;

                watch.Stop();
                // The elapsed time covers only starting the background tasks and hooking events,
                // not the font load or the update check themselves.
                Logger.Instance.Info("\n\nMiriRen加载成功，初始化用时：" + watch.Elapsed);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("MiriRen未能完全加载，错误发生在 RibbonLoad 中：" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 记录最近选中的形状
        /// </summary>
        /// <param name="sel"></param>
        private void App_RecordSelectionHistory(Selection sel)
        {
            try
            {
                // Only shape selections update the history. Text and slide selections leave the
                // recorded shapes and bounds as they were.
                if (sel.Type == PpSelectionType.ppSelectionShapes)
                {
                    // Shifts the history by one: the previous current selection becomes the last
                    // selection, and the new ShapeRange becomes current. The bounds below are
                    // therefore those of the previous selection, not the new one.
                    AppCache.LastSelectedShapes = AppCache.CurrentSelectedShapes;
                    AppCache.CurrentSelectedShapes = sel.ShapeRange.ToList();

                    // Computes the bounding box of the previous selection. Example: shapes at left
                    // 10, top 20, 30x40 and at left 50, top 5, 10x10 give left 10 and top 5; right
                    // is max(40, 60) = 60 and bottom is max(60, 15) = 60; so width is 50 and
                    // height is 55.
                    AppCache.lastShapeLeft = AppCache.LastSelectedShapes.Select(shp => shp.Left).Min();
                    AppCache.lastShapeTop = AppCache.LastSelectedShapes.Select(shp => shp.Top).Min();
                    float shpRight = AppCache.LastSelectedShapes.Select(shp => shp.Left + shp.Width).Max();
                    float shpBottom = AppCache.LastSelectedShapes.Select(shp => shp.Top + shp.Height).Max();
                    AppCache.lastShapeWidth = shpRight - AppCache.lastShapeLeft;
                    AppCache.lastShapeHeight = shpBottom - AppCache.lastShapeTop;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 选中的形状后自动设置字体
        /// </summary>
        /// <param name="sel"></param>
        void App_AfterSelectedShowFont(Selection sel)
        {
            // Invalidating the font combo box makes Office call GetFontText, so the box shows the
            // font of the new selection.
            ribbon.InvalidateControl("cmbFonts");
        }

        /// <summary>
        /// Returns a font name only when all relevant text shares one font, and an empty string
        /// otherwise. Example: fonts A and A give "A"; fonts A and B give "".
        /// </summary>
        public string GetFontText(IRibbonControl control)
        {
            Selection sel = app.ActiveWindow.Selection;
            // For selected slides, shapes without a text frame are skipped, and the first
            // differing font on any slide ends the scan with "".
            if (sel.Type == PpSelectionType.ppSelectionSlides)
            {
                string text = "";
                foreach (Slide slide in sel.SlideRange)
                {
                    foreach (Shape shape in slide.Shapes)
                    {
                        if (shape.HasTextFrame == MsoTriState.msoTrue)
                        {
                            if (string.IsNullOrEmpty(text))
                            {
                                text = shape.TextFrame.TextRange.Font.Name;
                            }
                            else if (text != shape.TextFrame.TextRange.Font.Name)//判断是否具有相同的字体
                            {
                                return "";
                            }
                        }
                    }
                }
                return text;
            }
            else if (sel.Type == PpSelectionType.ppSelectionShapes)
            {
                string text = "";
                // Unlike the slide case, a single selected shape without a text frame makes the
                // whole result "".
                foreach (Shape shape in sel.ShapeRange)
                {
                    if (shape.HasTextFrame == MsoTriState.msoTrue)
                    {
                        if (string.IsNullOrEmpty(text))
                            text = shape.TextFrame.TextRange.Font.Name;
                        else if (shape.HasTextFrame == MsoTriState.msoTrue && shape.TextFrame.TextRange.Font.Name != text)
                            return "";
                    }
                    else
                    {
                        return "";
                    }
                }
                return text;
            }
            else if (sel.Type == PpSelectionType.ppSelectionText)
            {
                // A text selection returns the name reported by the selected range directly.
                return sel.TextRange.Font.Name;
            }

            return "";
        }

        public string GetFontCount(IRibbonControl control)
        {
            // Office uses this count to decide how many favourite font items to request through
            // GetFontId and GetFontLabel.
            return AppCache.FavouriteFonts.Count.ToString();
        }

        public string GetFontId(IRibbonControl control, int index)
        {
            // Pads the index to three digits so ids look alike: index 7 gives "favouriteFont_007".
            // Index 1000 gives four digits and is still unique.
            return "favouriteFont_" + index.ToString().PadLeft(3, '0');
        }

        public string GetFontLabel(IRibbonControl control, int index)
        {
            // An index past the end returns an empty label instead of throwing, which covers the
            // list shrinking between the count query and the label query.
            if (index < AppCache.FavouriteFonts.Count)
            {
                return AppCache.FavouriteFonts[index];
            }
            return string.Empty;
        }

        public string GetText(IRibbonControl control)
        {
            // Supplies the current text of the cut rows and columns combo boxes from settings. Any
            // other id gets an empty string.
            switch (control.Id)
            {
                case "cmbRows":
                    return CustomSettings.Default.CutShapeRowsCount.ToString();
                case "cmbColumns":
                    return CustomSettings.Default.CutShapeColumnsCount.ToString();
            }

            return string.Empty;
        }

        public void Btn_Click(IRibbonControl control)
        {
        }

        public string GetControlLabel(IRibbonControl control)
        {
            // Menu labels are fixed strings. The labels of the divided-align and split-curve
            // buttons are built from settings and refreshed through ConfigSaveCallback.
            switch (control.Id)
            {
                case "splitAbout_Button":
                    return "关于\r";
                case "menuChangeOrder":
                    return "图层调序\r";
                case "menuSelect":
                    return "特殊选择\n";
                case "menuAlign":
                    return "高级对齐\r";
                case "menuShapeLayout":
                    return "位置分布\r";
                case "menuNodes":
                    return "顶点相关\r";
                case "menuLines":
                    return "线条相关\r";
                case "menuAddShapes":
                    return "添加形状\n";
                case "menuShapes":
                    return "编辑形状\r";
                case "menuSVG":
                    return "SVG\r";
                case "menuLineExpand":
                    return "线条扩展\r";
                case "btnAlignLeftDivided":
                    return string.Format("左右{0}等分对齐", CustomSettings.Default.AlignDivideCount);
                case "btnAlignTopDivided":
                    return string.Format("上下{0}等分对齐", CustomSettings.Default.AlignDivideCount);
                case "btnSplitCurveEquality":
                    // When SplitCurveShowForm is on, the label leaves out the count; otherwise it
                    // includes SplitLineEqualityCount, for example 4 gives "线条4等分".
                    return CustomSettings.Default.SplitCurveShowForm ? "线条等分" : string.Format("线条{0}等分", CustomSettings.Default.SplitLineEqualityCount);
                case "btnUser":
                    // A Uid of 0 shows the login text, and any other Uid shows the number itself.
                    // The SigninCallback in CustomUI_OnLoad refreshes this label.
                    return ApiService.Instance.User.Uid == 0 ? "登陆" : ApiService.Instance.User.Uid.ToString();
            }

            // Any control id not listed above gets this fallback label.
            return "未知ID";
        }

        public Image GetControlImage(IRibbonControl control)
        {
            // Maps control ids to embedded resource images. Any id not listed returns null.
            switch (control.Id)
            {
                case "splitAbout_Button":
                    return Properties.Resources.addin_logo;
                case "btnCheckUpdate":
                    return Properties.Resources.addin_update;
                case "btnWebsite":
                    return Properties.Resources.addin_website;
                case "btnAddinInfo":
                    return Properties.Resources.addin_logo;
                case "btnAddinFolder":
                    return Properties.Resources.addin_folder;
                case "btnCustomSettings":
                    return Properties.Resources.addin_setting;
                case "btnSinaWeibo":
                    return Properties.Resources.addin_sina;
                case "btnQQMe":
                    return Properties.Resources.addin_qq;
                case "btnDonate":
                    return Properties.Resources.addin_donate;
                case "btnConvertToWord":
                    return Properties.Resources.file_word;
                case "menuExportPpt":
                    return Properties.Resources.file_ppt;
                case "btnConvertToPpt":
                    return Properties.Resources.file_ppt_sel;
                case "btnConvertToPptImage":
                    return Properties.Resources.file_ppt_img;
                case "menuGif":
                    return Properties.Resources.file_gif;
                case "btnCopyGif":
                    return Properties.Resources.file_qq;
                case "btnExportFonts":
                    return Properties.Resources.font_export;
                case "btnFont2Vector":
                    return Properties.Resources.font_toImage;
                case "btnBlankLayout":
                    return Properties.Resources.layout_useBlank;
                case "btnMoveToLayout":
                    return Properties.Resources.layout_movoLayout;
                case "btnConvertPlaceholder":
                    return Properties.Resources.layout_placeHolder;
                case "menuChangeOrder":
                    return Properties.Resources.layout_reverseOrder;
                case "menuAlign":
                    return Properties.Resources.layout_align;
                case "menuShapeLayout":
                    return Properties.Resources.menu_position;
                case "btnInnerDistribution":
                    return Properties.Resources.layout_inner;
                case "btnRemoveOverShapes":
                    return Properties.Resources.layout_deleteOverShapes;
                case "menuNodes":
                    return Properties.Resources.menu_nodes;
                case "menuLines":
                    return Properties.Resources.menu_line;
                case "menuAddShapes":
                    return Properties.Resources.menu_addShape;
                case "menuShapes":
                    return Properties.Resources.menu_shapeEdit;
                case "menuSVG":
                    return Properties.Resources.menu_svg;
                case "menuLineExpand":
                    return Properties.Resources.menu_lineExpand;
                case "menuSelect":
                    return Properties.Resources.menu_select;
                case "menuMirrorCopy":
                    return Properties.Resources.menu_mirrorCopy;
                case "menuBoolean":
                    return Properties.Resources.menu_boolean;
            }

            return null;
        }

        public bool GetControlVisible(IRibbonControl control)
        {
            // Only YhSubTab can be visible, controlled by ShowTab2, and ConfigSaveCallback
            // refreshes it after settings change. Every other control bound to this callback is
            // hidden.
            switch (control.Id)
            {
                case "YhSubTab":
                    return CustomSettings.Default.ShowTab2;
            }

            return false;
        }

        #endregion Ribbon callbacks
    }
}

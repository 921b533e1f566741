/*
 * Drives the add-in's ribbon the way Office does: Call parses the XML from GetCustomUI, finds the
 * callback name that an attribute gives for a control id, and invokes the Addin method of that
 * name by reflection, passing a control from TestHost.Id and any extra arguments. Dialog runs a
 * WinForms timer alongside a click so it can catch and close the modal form the click opens. Tests
 * that watch invalidations swap the static Addin.ribbon for a RecordingRibbon and restore the
 * loaded one in finally. Tests that change CustomSettings or AppCache restore the saved values the
 * same way. One test runs the host program as a separate mono process and reads its console
 * output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using MiriRen.Core;
using MiriRen.Core.WebServices;
using MiriRen.DAL;
using MiriRen.UI;
using NetOffice.OfficeApi.Enums;
using NetOffice.PowerPointApi;
using NetOffice.PowerPointApi.Enums;
using NetOffice.Tools;
using Xunit;
using static MiriRen.Tests.TestHost;

namespace MiriRen.Tests
{
    /// <summary>
    /// The ribbon as the host sees it: its XML and the rule it rests on, the settings/about buttons, the file
    /// buttons' refusals, the font box, labels, visibility, combo boxes, selection events, the
    /// add-in's start and stop, and the host program itself run as PowerPoint runs the add-in.
    /// </summary>
    public class RibbonHostTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own host and no
        /// state is carried over in this field.
        /// </summary>
        private readonly TestHost h = new TestHost();

        /// <summary>Records the controls the add-in asks Office to re-read.</summary>
        private class RecordingRibbon : NetOffice.OfficeApi.Native.IRibbonUI
        {
            /// <summary>
            /// Ids are kept in call order with duplicates, so a test can assert the exact sequence
            /// of invalidations.
            /// </summary>
            public readonly List<string> Invalidated = new List<string>();
            public void InvalidateControl(string ControlID) { Invalidated.Add(ControlID); }
        }

        /// <summary>
        /// The XML is parsed again on every access, so each lookup sees what GetCustomUI returns at
        /// that moment for a presentation window.
        /// </summary>
        private XDocument Ribbon { get { return XDocument.Parse(h.Addin.GetCustomUI("Microsoft.PowerPoint.Presentation")); } }

        /// <summary>Calls the control's callback named in the ribbon XML, as the host does.</summary>
        private object Call(string id, string attribute, params object[] more)
        {
            // Single throws when no element carries this id, or more than one does, so a
            // duplicated id fails the test here. When the control lacks the attribute, the cast
            // gives null and the method lookup below finds nothing.
            string name = (string)Ribbon.Descendants().Single(e => (string)e.Attribute("id") == id).Attribute(attribute);
            // The control always goes first, as Office passes it, so getItemLabel with index 1
            // becomes a two-argument call.
            object[] args = new object[] { TestHost.Id(id) }.Concat(more).ToArray();
            // Only public Addin methods are searched. Matching on both name and parameter count
            // picks the overload Office would bind to, and Single fails on zero or several
            // matches.
            MethodInfo method = typeof(Addin).GetMethods().Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(h.Addin, args);
            }
            catch (TargetInvocationException e)
            {
                // This rethrows the callback's own exception with its original stack, so asserts
                // and Messages see it rather than the reflection wrapper. Throw never returns; the
                // plain throw only gives the catch block an ending the language accepts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private void Click(string id) { Call(id, "onAction"); }

        /// <summary>
        /// Runs the click and, once its modal dialog is up, describes it with <paramref name="use"/> (which may
        /// press its buttons) and closes it.
        /// </summary>
        private static string Dialog(Action click, Func<Form, string> use)
        {
            // Stays null when no modal form appears before click returns.
            string seen = null;
            // A WinForms timer ticks through the UI thread's message loop, which the modal
            // dialog's own loop keeps pumping. The tick therefore runs while click is still
            // blocked in ShowDialog.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The first open modal form is taken, so a modal form left open by an earlier
                    // step would be picked instead of the new one.
                    Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (form == null) return;
                    // The timer is stopped before use runs, so a slow use or a nested dialog
                    // cannot get a second tick on the same form.
                    timer.Stop();
                    seen = form.GetType().Name + use(form);
                    // use may already have closed the form, for example by pressing OK, so Close
                    // is only called while the form is still shown.
                    if (form.Visible) form.Close();
                };
                timer.Start();
                click();
            }
            return seen;
        }

        #region Ribbon XML

        [Fact]
        public void RibbonXml_EveryCallbackIsAnAddinMethodAndEveryHandledIdHasItsControl()
        {
            // Expected argument count for each callback attribute, with the control included.
            // onChange and the item callbacks also take the typed text or an item index.
            Dictionary<string, int> parameters = new Dictionary<string, int>
            {
                { "onLoad", 1 }, { "onAction", 1 }, { "getLabel", 1 }, { "getImage", 1 }, { "getText", 1 }, { "getVisible", 1 },
                { "getItemCount", 1 }, { "onChange", 2 }, { "getItemID", 2 }, { "getItemLabel", 2 },
            };
            List<XElement> elements = Ribbon.Descendants().ToList();
            List<string> faults = new List<string>();
            // Only attributes listed in the table are checked. A callback name with no public
            // Addin method of that arity is recorded as attribute=name.
            foreach (XAttribute a in elements.SelectMany(e => e.Attributes()).Where(a => parameters.ContainsKey(a.Name.LocalName)))
            {
                if (!typeof(Addin).GetMethods().Any(m => m.Name == a.Value && m.GetParameters().Length == parameters[a.Name.LocalName]))
                    faults.Add(a.Name.LocalName + "=" + a.Value);
            }

            // Each id a callback of Addin.cs switches on is a control whose XML names that callback; each id it
            // invalidates has a callback Office re-reads.
            string method = null;
            // Reads the add-in's source text line by line, so the check follows the switch cases
            // and InvalidateControl calls exactly as they are written.
            foreach (string line in File.ReadAllLines(Path.Combine(RepoRoot(), "MiriRen", "src", "Addin.cs")))
            {
                // A public method taking IRibbonControl starts a new callback. Every case that
                // follows is credited to it until the next such signature appears.
                Match m = Regex.Match(line, @"public \w+ (\w+)\(IRibbonControl");
                if (m.Success) method = m.Groups[1].Value;
                // Group 1 captures a case label and group 2 an invalidated id; one line may hold
                // several of either.
                foreach (Match c in Regex.Matches(line, @"case ""(\w+)"":|InvalidateControl\(""(\w+)""\)"))
                {
                    string id = c.Groups[1].Success ? c.Groups[1].Value : c.Groups[2].Value;
                    XElement control = elements.FirstOrDefault(e => (string)e.Attribute("id") == id);
                    // A case id passes when its control names the current method in any attribute.
                    // An invalidated id passes when its control has some get callback for Office
                    // to re-read. An id with no control fails either way.
                    bool ok = control != null && (c.Groups[1].Success
                        ? control.Attributes().Any(a => a.Value == method)
                        : control.Attributes().Any(a => a.Name.LocalName.StartsWith("get")));
                    if (!ok) faults.Add(id);
                }
            }
            Assert.Empty(faults);
        }

        /// <summary>
        /// Issue 10: the host program (stubs/PowerPoint) loads the add-in from its file and takes commands.
        /// </summary>
        [Fact]
        public void HostProgram_LoadsAddinAlignsShapesAndLabelsUser()
        {
            // The configuration folder name is taken from the folder above the test output folder,
            // e.g. Debug from bin/Debug/net48, so the host build with the same configuration is
            // run.
            string exe = Path.Combine(RepoRoot(), "stubs", "PowerPoint", "bin",
                new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).Parent.Name, "net48", "PowerPoint.exe");
            // The host gets the built add-in's path as its only argument, and mono runs the .NET
            // Framework executable.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\" \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MiriRen.dll") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // MONO_IOMAP=all lets Mono resolve paths case-insensitively and accept backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            string[] lines;
            using (Process host = Process.Start(info))
            {
                // Two rectangles are added, both are selected, align top is clicked, the shapes
                // are listed, the user button's label is printed, and the host quits. Closing
                // stdin afterwards sends end-of-file.
                host.StandardInput.Write("rect 100 100 200 100\nrect 400 150 100 100\nselect 1 2\nclick btnAlignTop\nshow\nlabel btnUser\nquit\n");
                host.StandardInput.Close();
                // Starting the read before waiting keeps a full stdout pipe from stalling the
                // child process.
                var output = host.StandardOutput.ReadToEndAsync();
                // Waits up to 60 s for the output to end and 10 s more for exit. On timeout the
                // process is killed so it does not outlive the test run.
                if (!output.Wait(60000) || !host.WaitForExit(10000))
                {
                    host.Kill();
                    Assert.True(false, "the host did not quit");
                }
                Assert.Equal(0, host.ExitCode);
                lines = output.Result.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
            }
            Assert.Contains("Addin started in PowerPoint Version 16.0", lines);
            // Lines that start with a digit and a space are the shape listing. After align top
            // both tops are 100, the higher of the two rectangles' tops.
            Assert.Equal(new[] { "T=100", "T=100" }, lines.Where(l => Regex.IsMatch(l, @"^\d ")).Select(l => Regex.Match(l, @"T=\S+").Value).ToArray());
            // The last non-empty line is the label printed for btnUser.
            Assert.Equal("登陆", lines.Last(l => l.Length > 0));
            Assert.DoesNotContain(lines, l => l.StartsWith("error"));
        }

        #endregion

        #region Settings / about

        /// <summary>
        /// The expected text is the form's type name, plus the selected tab's name when the form
        /// has a tabControl1.
        /// </summary>
        [Theory]
        [InlineData("btnAddinInfo", "FrmAddinAbout tabAbout")]
        [InlineData("btnDonate", "FrmAddinAbout tabDonation")]
        [InlineData("btnCheckUpdate", "FrmAddinUpdate")]
        [InlineData("btnConvertToWord", "Export2Word")]
        public void DialogButtons_OpenTheirDialog(string id, string dialog)
        {
            string seen = Dialog(() => Click(id), f =>
            {
                Control tabs = f.Controls.Find("tabControl1", true).FirstOrDefault();
                return tabs == null ? "" : " " + ((TabControl)tabs).SelectedTab.Name;
            });
            Assert.Equal(dialog, seen);
        }

        [Fact]
        public void CustomSettings_OkRefreshesSettingDependentControls()
        {
            // The static ribbon is shared by all Addin instances, so the loaded one is saved here
            // and put back in finally.
            NetOffice.OfficeApi.Native.IRibbonUI loaded = Addin.ribbon;
            RecordingRibbon ribbon = new RecordingRibbon();
            Addin.ribbon = ribbon;
            try
            {
                string seen = Dialog(() => Click("btnCustomSettings"), f =>
                {
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    return "";
                });
                Assert.Equal("FrmAddinConfig", seen);
                Assert.Equal(new[] { "YhSubTab", "btnAlignLeftDivided", "btnAlignTopDivided", "btnSplitCurveEquality" }, ribbon.Invalidated);
            }
            finally
            {
                Addin.ribbon = loaded;
            }
        }

        [Fact]
        public void TestButton_CombinesSelectedShapes()
        {
            // Rectangles 100,100 100x50 and 300,150 50x50 are combined into one freeform. Its
            // bounds run from 100 to 350 across and 100 to 200 down, giving width 250 and height
            // 100.
            h.Select(h.Rect(100, 100, 100, 50), h.Rect(300, 150, 50, 50));

            Click("btnTest");

            Shape result = h.Shapes.Cast<Shape>().Single();
            Assert.Equal(MsoShapeType.msoFreeform, result.Type);
            Assert.Equal(new[] { 100f, 100f, 250f, 100f }, new[] { result.Left, result.Top, result.Width, result.Height });
        }

        [Fact]
        public void RoundTool2Button_OpensToolAndClosingShowsPowerPoint()
        {
            // PowerPoint is hidden first so the test can show that closing the tool makes it
            // visible again.
            h.App.Visible = MsoTriState.msoFalse;

            Click("btnTestRoundTool2");

            // The tool's form is still open after Click has returned, so it is not shown modally.
            Form form = System.Windows.Forms.Application.OpenForms.OfType<FrmRoundCornerTool2>().Single();
            form.Close();
            Assert.Equal(MsoTriState.msoTrue, h.App.Visible);
        }

        #endregion

        #region File

        [Theory]
        [InlineData("btnConvertToPpt", "text", "请勿在选中文本内容的时候使用此命令")]
        [InlineData("btnConvertToGif", "none", "请选择对象")]
        [InlineData("btnCopyGif", "rect", "请选择图片格式的对象")]
        public void FileButtons_WrongSelectionIsRefused(string id, string selection, string message)
        {
            // The rectangle holds text so the text case can select a range inside it. The none
            // case leaves nothing selected at all.
            Shape rect = h.Rect(100, 100, 100, 50);
            rect.TextFrame.TextRange.Text = "abc";
            if (selection == "text") h.App.ActiveWindow.Selection.SelectText(rect.TextFrame.TextRange);
            if (selection == "rect") h.Select(rect);
            Presentation presentation = h.App.ActivePresentation;

            List<string> texts = TestHost.Messages(() => Click(id));

            Assert.Equal(new[] { message }, texts);
            // The same presentation is still active, so the refused job opened no new one.
            Assert.Same(presentation, h.App.ActivePresentation);
        }

        [Fact]
        public void ConvertToPpt_SelectedSlidesGoToNewPresentation()
        {
            Presentation source = h.App.ActivePresentation;
            // Both added slides use custom layout 7. Slide 2 gets an oval at 10,20 sized 30x40,
            // and slide 3 is left with no shapes. Slides 1 and 2 are then selected for the copy.
            source.Slides.AddSlide(2, source.SlideMaster.CustomLayouts[7]).Shapes.AddShape(MsoAutoShapeType.msoShapeOval, 10, 20, 30, 40);
            source.Slides.AddSlide(3, source.SlideMaster.CustomLayouts[7]);
            h.App.ActiveWindow.Selection.SelectSlides(new[] { source.Slides[1], source.Slides[2] });

            Click("btnConvertToPpt");

            // The new presentation becomes the active one, and that is how the copy is found.
            Presentation copy = h.App.ActivePresentation;
            Assert.NotSame(source, copy);
            Assert.Equal(2, copy.Slides.Count);
            Assert.Equal(0, copy.Slides[1].Shapes.Count);
            Shape oval = copy.Slides[2].Shapes[1];
            Assert.Equal(new[] { 10f, 20f, 30f, 40f }, new[] { oval.Left, oval.Top, oval.Width, oval.Height });
        }

        #endregion

        #region Font

        [Fact]
        public void FontBox_SetsFontOfSelectedShapesText()
        {
            // Only the selected box should change; the other box must keep Arial.
            Shape text = Textbox(h.Shapes, "abc", "Arial");
            Shape other = Textbox(h.Shapes, "def", "Arial");
            h.Select(text);

            Call("cmbFonts", "onChange", "宋体");

            Assert.Equal("宋体", text.TextFrame.TextRange.Font.Name);
            Assert.Equal("Arial", other.TextFrame.TextRange.Font.Name);
        }

        [Fact]
        public void FontBox_SelectedSlidesChangeEveryTextShapeAndEmptyNameIsIgnored()
        {
            Shape a = Textbox(h.Shapes, "abc", "Arial");
            Shape b = Textbox(h.Shapes, "def", "Calibri");
            h.App.ActiveWindow.Selection.SelectSlides(new[] { h.Slide });

            Call("cmbFonts", "onChange", "黑体");
            // An empty name must leave the font set by the previous call in place.
            Call("cmbFonts", "onChange", "");

            Assert.Equal("黑体", a.TextFrame.TextRange.Font.Name);
            Assert.Equal("黑体", b.TextFrame.TextRange.Font.Name);
        }

        [Fact]
        public void FontBox_ShowsCommonFontOfSelectionAndRefreshesOnSelectionChange()
        {
            NetOffice.OfficeApi.Native.IRibbonUI loaded = Addin.ribbon;
            RecordingRibbon ribbon = new RecordingRibbon();
            Addin.ribbon = ribbon;
            try
            {
                Shape a = Textbox(h.Shapes, "abc", "Arial");
                Shape b = Textbox(h.Shapes, "def", "Arial");
                h.Select(a, b);
                // Two boxes with the same font report that name. The selection change has also
                // invalidated the font box, so Office would re-read it.
                Assert.Equal("Arial", Call("cmbFonts", "getText"));
                Assert.Contains("cmbFonts", ribbon.Invalidated);

                b.TextFrame.TextRange.Font.Name = "Calibri";
                // Once the fonts differ, getText returns an empty string rather than either name.
                Assert.Equal("", Call("cmbFonts", "getText"));

                // A text selection inside one shape reports only that shape's font.
                h.App.ActiveWindow.Selection.SelectText(b.TextFrame.TextRange);
                Assert.Equal("Calibri", Call("cmbFonts", "getText"));

                // A line has no text, so a selection mixing it with a text box has no common font.
                h.Select(a, h.Shapes.AddLine(0, 0, 10, 10));
                Assert.Equal("", Call("cmbFonts", "getText"));
            }
            finally
            {
                Addin.ribbon = loaded;
            }
        }

        [Fact]
        public void FontBox_ListsFavouriteFonts()
        {
            // FavouriteFonts is static, so the saved list is restored in finally for the tests
            // that follow.
            List<string> saved = AppCache.FavouriteFonts;
            AppCache.FavouriteFonts = new List<string> { "宋体", "Arial" };
            try
            {
                // The count comes back as a string. Index 1 labels the second entry, so item
                // indexes start at 0, while the id uses the index as three digits. Index 2 is past
                // the end and gives an empty label, not an error.
                Assert.Equal("2", Call("cmbFonts", "getItemCount"));
                Assert.Equal("favouriteFont_001", Call("cmbFonts", "getItemID", 1));
                Assert.Equal("Arial", Call("cmbFonts", "getItemLabel", 1));
                Assert.Equal("", Call("cmbFonts", "getItemLabel", 2));
            }
            finally
            {
                AppCache.FavouriteFonts = saved;
            }
        }

        #endregion

        #region Labels, visibility, combo boxes

        [Fact]
        public void Labels_FollowSettingsAndUser()
        {
            bool showForm = CustomSettings.Default.SplitCurveShowForm;
            try
            {
                // The menu label ends with a carriage return, exactly as getLabel returns it.
                Assert.Equal("高级对齐\r", Call("menuAlign", "getLabel"));
                // The divided and split labels embed the current counts from CustomSettings. The
                // split label drops its count while SplitCurveShowForm is on.
                Assert.Equal(string.Format("上下{0}等分对齐", CustomSettings.Default.AlignDivideCount), Call("btnAlignTopDivided", "getLabel"));
                CustomSettings.Default.SplitCurveShowForm = true;
                Assert.Equal("线条等分", Call("btnSplitCurveEquality", "getLabel"));
                CustomSettings.Default.SplitCurveShowForm = false;
                Assert.Equal(string.Format("线条{0}等分", CustomSettings.Default.SplitLineEqualityCount), Call("btnSplitCurveEquality", "getLabel"));
                Assert.Equal("登陆", Call("btnUser", "getLabel"));
                // An id the callback does not handle gets a fallback label instead of an
                // exception.
                Assert.Equal("未知ID", h.Addin.GetControlLabel(TestHost.Id("btnNotInRibbon")));
            }
            finally
            {
                CustomSettings.Default.SplitCurveShowForm = showForm;
            }
        }

        [Fact]
        public void SecondTab_VisibleOnlyWithShowTab2()
        {
            bool show = CustomSettings.Default.ShowTab2;
            try
            {
                CustomSettings.Default.ShowTab2 = true;
                // getVisible returns a boxed bool read from ShowTab2 at the time of the call.
                Assert.Equal(true, Call("YhSubTab", "getVisible"));
                CustomSettings.Default.ShowTab2 = false;
                Assert.Equal(false, Call("YhSubTab", "getVisible"));
            }
            finally
            {
                CustomSettings.Default.ShowTab2 = show;
            }
        }

        [Fact]
        public void CutGridBoxes_KeepTypedNumbersAndIgnoreOtherText()
        {
            // onChange writes these counts into the shared settings, so both are saved here and
            // restored in finally.
            int rows = CustomSettings.Default.CutShapeRowsCount;
            int columns = CustomSettings.Default.CutShapeColumnsCount;
            try
            {
                Call("cmbRows", "onChange", "7");
                Call("cmbColumns", "onChange", "3");
                // Text that is not a number leaves the stored column count at 3.
                Call("cmbColumns", "onChange", "三");
                Assert.Equal("7", Call("cmbRows", "getText"));
                Assert.Equal("3", Call("cmbColumns", "getText"));
            }
            finally
            {
                CustomSettings.Default.CutShapeRowsCount = rows;
                CustomSettings.Default.CutShapeColumnsCount = columns;
            }
        }

        #endregion

        #region Host events

        [Fact]
        public void SelectionChange_RemembersPreviousSelectionAndItsBounds()
        {
            // Bounds of a and b together: left min(10,50)=10, top min(40,20)=20, right
            // max(30,80)=80 so width 70, bottom max(50,80)=80 so height 60.
            Shape a = h.Rect(10, 40, 20, 10);
            Shape b = h.Rect(50, 20, 30, 60);
            h.Select(a, b);

            // The selection-change handler keeps the previous selection and its bounds, not the
            // current one.
            h.Select(h.Rect(300, 300, 10, 10));

            Assert.Equal(new[] { a, b }, AppCache.LastSelectedShapes);
            Assert.Equal(new[] { 10f, 20f, 70f, 60f }, new[] { AppCache.lastShapeLeft, AppCache.lastShapeTop, AppCache.lastShapeWidth, AppCache.lastShapeHeight });
        }

        [Fact]
        public void Disconnection_StartsUpdaterWhenUpdateIsReady()
        {
            // The server root becomes a file URI of the stub server folder, so version detection
            // reads from disk.
            string root = CustomSettings.Default.ServerRoot;
            string updater = Path.Combine(LPath.AppFolder, "MiriRen.Update.exe");
            string args = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            CustomSettings.Default.ServerRoot = new Uri(Path.Combine(RepoRoot(), "stubs", "UpdateServer", "wwwroot")).AbsoluteUri + "/";
            try
            {
                // The updater file is a shell script that writes its arguments into the temp file.
                // chmod then makes it executable so it can be launched.
                File.WriteAllText(updater, "#!/bin/sh\necho \"$@\" > " + args + "\n");
                Process.Start("chmod", "+x \"" + updater + "\"").WaitForExit();
                UpdateService.Instance.DetectNewVersion();
                Assert.Equal(UpdateService.UpdateState.Ready, UpdateService.Instance.State);

                // Host shutdown with an update ready launches the updater and, as the Uid check
                // shows, logs the user out.
                Array custom = new object[0];
                ((IDTExtensibility2)h.Addin).OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);

                // The updater runs as a separate process, so the test polls up to 100 times at 50
                // ms, about 5 s, for its output file.
                for (int i = 0; i < 100 && !File.Exists(args); i++) System.Threading.Thread.Sleep(50);
                // The updater gets 0, the running version and the version the stub server offers.
                Assert.Equal("0 " + UpdateService.Instance.CurrentVersion + " 2.0.0.0", File.ReadAllText(args).Trim());
                Assert.Equal(0, ApiService.Instance.User.Uid);
            }
            finally
            {
                CustomSettings.Default.ServerRoot = root;
                File.Delete(updater);
                File.Delete(args);
            }
        }

        [Fact]
        public void Errors_AreShownInMessages()
        {
            // An add-in not yet connected has no Application: its startup handler fails and OnError reports it.
            Array custom = new object[0];
            Addin unconnected = new Addin();
            List<string> texts = TestHost.Messages(() => ((IDTExtensibility2)unconnected).OnStartupComplete(ref custom));
            // RegisterErrorHandler is static and is called directly with the default kind. The
            // message it shows ends with the exception's text.
            texts.AddRange(TestHost.Messages(() => Addin.RegisterErrorHandler(default(RegisterErrorMethodKind), new Exception("注册失败"))));

            // Exactly one message is shown per failure: none is swallowed and none is repeated.
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("An error occurend in OnStartupComplete", texts[0]);
            Assert.EndsWith("注册失败", texts[1]);
        }

        #endregion
    }
}
